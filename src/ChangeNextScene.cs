/*
 * Loads the scene named BeginScene as soon as this object starts.
 */
using UnityEngine;

public class ChangeNextScene : MonoBehaviour {
	

	void Start () {
	
		Application.LoadLevel("BeginScene");
	}
	
}
