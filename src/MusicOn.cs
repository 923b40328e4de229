/*
 * On click, stores music as off, hides the on object and shows the off object.
 */
using UnityEngine;

public class MusicOn : MonoBehaviour {
	public GameObject off;
	public GameObject on;
	void OnClick () {
		
		PlayerPrefs.SetString ("music", "off");
		NGUITools.SetActive (on, false);
		NGUITools.SetActive (off, true);
	}
}
