/*
 * Forwards ad and promotion requests from game code to the Android activity through Unity's Java
 * bridge. Awake looks up the UnityPlayer class and caches its static currentActivity. Every static
 * method except internalShowApp logs a marker, and each one, on Android only, invokes the Java
 * method of the same name with no arguments. On other platforms the calls do nothing beyond
 * logging.
 */
using UnityEngine;

public class Advertisement_Script : MonoBehaviour {
	

	private AndroidJavaClass jc;
	/// <summary>
	/// Static so the static wrappers can reach it; it stays null until an instance's Awake has run
	/// on Android, so that Awake must come before any wrapper call.
	/// </summary>
	public static AndroidJavaObject currentActivity;

	void Awake()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		}
	}
	
	public static void internalMoreGames(){
		Debug.Log ("-----------------moreGames-------------------");
		if(Application.platform == RuntimePlatform.Android)
		{
			// Call looks the Java method up by its name string, so this literal must match the
			// Java method exactly.
			currentActivity.Call ("internalMoreGames");
		}
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{

		}
	}
	
	public static void internalShowAdmob()
	{
		Debug.Log ("-----------------internalShowAdmob-------------------");
		if(Application.platform == RuntimePlatform.Android)
		{
			currentActivity.Call ("internalShowAdmob");
		}
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{

		}
	}
	
	public static void internalHideAdmob()
	{
		Debug.Log ("-----------------internalHideAdmob-------------------");
		if(Application.platform == RuntimePlatform.Android)
		{
			currentActivity.Call ("internalHideAdmob");
		}
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{

		}
	}
	
	
	public static void interShowAdmobIntertitial()
	{
		Debug.Log ("-----------------interShowAdmobIntertitial-------------------");
		if(Application.platform == RuntimePlatform.Android)
		{
			currentActivity.Call ("interShowAdmobIntertitial");
		}
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{

		}
	}
	
	public static void internalShowAdmobRect()
	{
		Debug.Log ("-----------------internalShowAdmobRect-------------------");
		if(Application.platform == RuntimePlatform.Android)
		{
			currentActivity.Call ("internalShowAdmobRect");
		}
	}
	
	public static void internalHideAdmobRect()
	{
		Debug.Log ("-----------------internalHideAdmobRect-------------------");
		if(Application.platform == RuntimePlatform.Android)
		{
			currentActivity.Call ("internalHideAdmobRect");
		}
	}
	
	public static void internalShowApp(){
		if(Application.platform == RuntimePlatform.Android)
		{
				currentActivity.Call ("internalShowApp");
		}

	}
	

}
