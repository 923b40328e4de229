/*
 * On click, hides the pause display through Two_ButtonShow.instance and resumes audio.
 */
using UnityEngine;

public class Two_ResumeButton : MonoBehaviour
{
	void OnClick ()
	{
       
        Two_ButtonShow.instance.hidePause();        
        AudioController.instance.resumeClip();

    }
}
