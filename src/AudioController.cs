/*
 * Plays four sound effects through AudioSources taken from assigned objects, all muted by a sound
 * setting read once in Awake. Other scripts reach it through the static instance; pauseClip and
 * resumeClip bracket a pause of the sliding sound, and the drop sound stops the sliding sound
 * first.
 */
using UnityEngine;

public class AudioController : MonoBehaviour 
{
	public GameObject _audioCliphuadong;
	public GameObject _audioClipdiaoluo;
	public GameObject _audioClipwin;
	public GameObject _audioCliplose;
	
	private 	AudioSource _audioSourcehuadong;
	private 	AudioSource _audioSourcediaoluo;
	private 	AudioSource _audioSourcewin;
	private 	AudioSource _audioSourcelose;
	
	public static AudioController instance;

	bool soundOn;  //音效
	bool whetherHuadongisPlaying;
	void Awake () 
	{
		instance = this;
		_audioSourcehuadong = _audioCliphuadong.GetComponent <AudioSource>();
		_audioSourcediaoluo = _audioClipdiaoluo.GetComponent <AudioSource>();
		_audioSourcewin = _audioClipwin.GetComponent <AudioSource>();
		_audioSourcelose = _audioCliplose.GetComponent <AudioSource>();

		// Only a stored off mutes; a missing key returns null and counts as on.
		if (PlayerPrefs.GetString ("sound_OnorNot", "null") != "off") {
			soundOn = true;
						}
		else {
			soundOn = false;
				}
	}
		
	public void pauseClip()
	{
		// A second pause while already paused finds nothing playing and clears the flag, so
		// resumeClip won't restart it.
		if (_audioSourcehuadong.isPlaying) {
						whetherHuadongisPlaying = true;
						_audioSourcehuadong.Pause();
				} else {
						whetherHuadongisPlaying = false;
				}
	}
	public void resumeClip()
	{
		if(whetherHuadongisPlaying){
						_audioSourcehuadong.Play();				
				}

	}
	
	public void playClip(AudioName name)
	{
		switch(name)
		{
		case AudioName.diaoluo:
			if(soundOn){
				_audioSourcehuadong.Stop();
			_audioSourcediaoluo.Play();}
			break;
		case AudioName.huadong:
			if(soundOn){
			_audioSourcehuadong.Play();}
			break;
		case AudioName.win :
			if(soundOn){
			_audioSourcewin.Play();}
			break;
		case AudioName.lose:
			if(soundOn){
			_audioSourcelose.Play();}
			break;
		default:
			break;
		}
	}
}
