/*
 * Quits the running application when the object carrying this script is clicked.
 */
using UnityEngine;

public class Confirm : MonoBehaviour {
	void OnClick () {
		Application.Quit ();
	}
}
