/*
 * On click, stores sound_OnorNot as on, hides the off object and shows the on object.
 */
using UnityEngine;

public class SoundOff : MonoBehaviour {
	public GameObject on;
	public GameObject off;
	void OnClick () {
		
		PlayerPrefs.SetString ("sound_OnorNot", "on");
		NGUITools.SetActive (off, false);
		NGUITools.SetActive (on, true);
	}
}
