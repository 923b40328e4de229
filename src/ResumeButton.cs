/*
 * On click, calls ButtonShow's hidePause and then resumes the audio controller's clip.
 */
using UnityEngine;


public class ResumeButton : MonoBehaviour {
	void OnClick () {
		ButtonShow.instance.hidePause ();
		AudioController.instance.resumeClip ();	
	}
}
