/*
 * A click forwards to the shared playing UI to open the settings panel.
 */
using UnityEngine;

public class Setting : MonoBehaviour {


	void OnClick () {
	
		UI_Playing.instance.settingBtnClick();
	}
}
