/*
 * On click, opens the active mode's pause panel, pauses audio and requests internalShowAdmob.
 */
using UnityEngine;

public class pauseBtnClick : MonoBehaviour {
	
	
	void OnClick () {
		
		UI_Showing.instance.pauseBtnClick();
		
		AudioController.instance.pauseClip();
		Advertisement_Script.internalShowAdmob ();
		
	}
	
}
