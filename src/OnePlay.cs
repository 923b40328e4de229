/*
 * A click shows the loading overlay, then loads the OnePlay scene.
 */
using UnityEngine;

public class OnePlay : MonoBehaviour {


	void OnClick () {
		
		UI_Loading.instance.showloading();
		Application.LoadLevel("OnePlay");
	}
}
