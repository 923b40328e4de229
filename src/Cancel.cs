/*
 * Forwards a click on this object to the playing UI's quit-scene back step.
 */
using UnityEngine;

public class Cancel : MonoBehaviour {
	void OnClick () {
		UI_Playing.instance.quitScene_BackClick ();
	}
}
