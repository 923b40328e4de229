/*
 * A click shows the loading overlay, then loads the TwoPlay scene.
 */
using UnityEngine;

public class TwoPlay : MonoBehaviour {


	void OnClick () {
		
		UI_Loading.instance.showloading();
			Application.LoadLevel("TwoPlay");
	}
}
