/*
 * Plays the attached AudioSource and keeps it alive across scene loads. Awake and each Update stop
 * it when the stored "music" setting is "off", pause it while either UI_Playing play-pause flag is
 * set, and otherwise resume it.
 */
using UnityEngine;

public class BackMusicScript : MonoBehaviour {
	
	AudioSource music;
	
	void Awake()
	{
		music = gameObject.GetComponent<AudioSource>();
		music.Play();

		
		if(PlayerPrefs.GetString("music")!="off")
		{
			if(UI_Playing.flag_OnePlayPause || UI_Playing.flag_TwoPlayPause)
			{
				music.Pause ();
			}
			else if(!music.isPlaying){
			
				music.Play();
			}
		}
		else
		{
			if(music.isPlaying)
			{
				music.Stop();
			}
		}
	}

	void Start () {
		DontDestroyOnLoad(gameObject);
	}
	
	
	void Update () {
	
		if(PlayerPrefs.GetString("music")!="off")
		{
			if(UI_Playing.flag_OnePlayPause || UI_Playing.flag_TwoPlayPause)
			{
				// Pause keeps the track position, while Stop in the off branch rewinds it.
				music.Pause ();
			}
			else if(!music.isPlaying){
				music.Play();
			}
		}
		else
		{
			if(music.isPlaying)
			{
				music.Stop();
			}
		}
	}
}
