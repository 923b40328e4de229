/*
 * Forwards a click on this object to the playing UI's back-scene step.
 */
using UnityEngine;

public class Back : MonoBehaviour {
	void OnClick () {
		UI_Playing.instance.setScene_BackClick ();
	}
}
