/*
 * A click forwards to the shared playing UI to open the help panel.
 */
using UnityEngine;

public class Help : MonoBehaviour {


	void OnClick () {
	
		UI_Playing.instance.helpBtnClick();
	}
}
