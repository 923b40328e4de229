/*
 * A click forwards to the advertisement script's show-app call.
 */
using UnityEngine;

public class RateScript : MonoBehaviour 
{
		
		

		void OnClick ()
		{
		
			Advertisement_Script.internalShowApp ();
				
		}
}
