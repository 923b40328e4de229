/*
 * On click, stores music as on, hides the off object and shows the on object.
 */
using UnityEngine;

public class MusicOff : MonoBehaviour {
	public GameObject on;
	public GameObject off;
	void OnClick () {
		
		PlayerPrefs.SetString ("music", "on");
		NGUITools.SetActive (off, false);
		NGUITools.SetActive (on, true);
	}
}
