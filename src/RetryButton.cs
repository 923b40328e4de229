/*
 * Forwards a click on this object to the global script's reLoad_more15 call.
 */
using UnityEngine;


public class RetryButton : MonoBehaviour {
	
	void OnClick () {
		GolbalScript.instance.reLoad_more15 ();	
	}
}
