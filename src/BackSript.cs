/*
 * Forwards an NGUI click on this object to UI_Playing's help-scene back handler.
 */
using UnityEngine;

public class BackSript : MonoBehaviour {
	void OnClick(){
		UI_Playing.instance.helpScene_BackClick();
	}
	
}
