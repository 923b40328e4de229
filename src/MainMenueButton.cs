/*
 * Forwards a click on this object to the global script's SceneToBegin call.
 */
using UnityEngine;

public class MainMenueButton : MonoBehaviour {
	void OnClick(){
		GolbalScript.instance.SceneToBegin ();
	}
}
