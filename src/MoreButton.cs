/*
 * A click forwards to the advertisement script's more-games call.
 */
using UnityEngine;

public class MoreButton : MonoBehaviour {

	void OnClick () {
		Advertisement_Script.internalMoreGames();
	}
}
