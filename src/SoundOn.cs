/*
 * On click, stores sound_OnorNot as off, shows the off object and hides the on object.
 */
using UnityEngine;

public class SoundOn : MonoBehaviour {
	public GameObject off;
	public GameObject on;
	void OnClick () {
		
		PlayerPrefs.SetString ("sound_OnorNot", "off");
		NGUITools.SetActive (off, true);
		NGUITools.SetActive (on, false);
	}
}
