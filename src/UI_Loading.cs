/*
 * Keeps a static instance set in Awake, so any script can activate both loading objects.
 */
using UnityEngine;

public class UI_Loading : MonoBehaviour
{
	public 	GameObject loading1;
	public 	GameObject loading2;



	public static UI_Loading instance;
	void Awake () 
	{
			instance = this;

	}

	public void showloading()
	{
		loading1.gameObject.SetActive(true);
		loading2.gameObject.SetActive(true);
	}
}
