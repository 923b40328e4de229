/*
 * Forwards a click on this object to the global script's reLoad_less15 call.
 */
using UnityEngine;

public class OnePlay_win_pause_less15 : MonoBehaviour {
	void OnClick(){
		GolbalScript.instance.reLoad_less15 ();	
	}
}
