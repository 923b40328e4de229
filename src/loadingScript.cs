/*
 * Loads LoadingSceneMiddle in the background but holds its activation until this object has been
 * alive four seconds. Meanwhile a coroutine raises flag_displayjindu by one per frame toward the
 * load percentage, then on to 100.
 */
using UnityEngine;
using System.Collections;

public class loadingScript : MonoBehaviour {
	

	private float time_Toload = 0;
	private AsyncOperation async;
	private int flag_jindu = 0;
	private float flag_displayjindu = 0;
	void Start () {
	
		time_Toload = 0;
		flag_jindu = 0;
		flag_displayjindu = 0;
		StartCoroutine(loadScene());
		
	}
	
	
	void Update () {
		
		time_Toload+=Time.deltaTime;
		
		if(time_Toload >= 4)
		{
			async.allowSceneActivation = true;
		}
		
	}
	
	IEnumerator loadScene()
	{
		async =  Application.LoadLevelAsync ("LoadingSceneMiddle");
		
		async.allowSceneActivation = false;
		
		// Unity stops progress at 0.9 while activation is held, so this loop ends there instead of
		// waiting for 1.
		while (async.progress < 0.9f) {
			
			flag_jindu = (int)(async.progress * 100);
			while (flag_displayjindu < flag_jindu) { 
				flag_displayjindu++;
				Debug.Log (flag_displayjindu);
				yield return new WaitForEndOfFrame ();
			}
			yield return new WaitForEndOfFrame ();
			
		}
		
		flag_jindu = 100;
		while (flag_displayjindu < flag_jindu) { 
			flag_displayjindu++;
			yield return new WaitForEndOfFrame ();
		}
		
		
		yield return async;
		
	}
	
	void OnGUI()
	{
		
	}
}
