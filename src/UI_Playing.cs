/*
 * Runs the start menu as four panels (begin, help, settings, quit), toggling their root objects
 * and recording the current one in whichScene so Escape can pick the matching handler. Opening
 * settings loads names, friction and the music and sound toggles from PlayerPrefs; leaving saves
 * names and friction. Update filters both name inputs every frame, and the quit panel swaps the
 * advertisement calls Awake made.
 */
using UnityEngine;
using System.Text;

public class UI_Playing : MonoBehaviour 
{
	//所有Btn按钮
	
	public GameObject begin_offset;
	public GameObject help_offset;
	public GameObject setting_offset;
	public GameObject quit_offset;

	public GameObject loading1;
	public GameObject loading2;

	public GameObject music_on;
	public GameObject music_off;
		
	public GameObject sound_on;
	public GameObject sound_off;

	public UIInput player1;
	public UIInput player2;
	public UIScrollBar friction;
		
	/// <summary>
	/// Created only in settingBtnClick; Update's filtering reads it whenever a name field is
	/// non-empty.
	/// </summary>
	ASCIIEncoding ascllencoding;
	/// <summary>
	/// Holds begin, help, set or quit; any other value makes Escape do nothing.
	/// </summary>
	private string whichScene;
	
	public static bool flag_OnePlayPause;
	public static bool flag_TwoPlayPause;
	
	//backmusic
	public  GameObject backmusic_Obj;
	private GameObject backmusic;

		public static UI_Playing instance=null;

		void Awake()
		{
				//绑背景音乐
				instance = this;
				flag_OnePlayPause = false;
				flag_TwoPlayPause = false;
				whichScene = "begin";
												
				// Instantiates the music prefab only when no object tagged BackMusic exists, which
				// avoids a second copy.
				backmusic = GameObject.FindWithTag ("BackMusic");
				if (backmusic == null) {
										backmusic=(GameObject)Instantiate (backmusic_Obj);
										
								}
				// Starts with the rect ad hidden and the other ad shown; the quit panel reverses
				// this.
				Advertisement_Script.internalHideAdmobRect();
				Advertisement_Script.internalShowAdmob();

		}
		

		void Update()
		{
			
						
				// Escape acts on key release, so it fires once per press, routed by the current
				// panel.
				if (Input.GetKeyUp (KeyCode.Escape)) 
				{
						switch (whichScene) {
						case ("begin"):
								quitBtnClick();
								whichScene="quit";
								break;
						case ("set"):
								setScene_EscapeClick();
								break;
						case ("help"):
								helpScene_EscapeClick();
								break;
						case ("quit"):
								quitScene_EscapeClick();
								break;
						default:
								break;
						}
			
				}

				if (player1.text != string.Empty) {

						for (int i = 0; i < player1.text.Length; i++) {
								// ASCIIEncoding gives one byte per char, so index i matches the
								// char; non-ASCII chars encode as ? and are removed.
								int value = ascllencoding.GetBytes (player1.text) [i];
								// Keeps only ASCII digits, letters, @ (64), * (42) and _ (95); a
								// space (32) matches none, so it is removed.
								if(!((value >= 48 && value <= 57 || value == 64||value==42||value==95) || (value >= 65 && value <= 90) || (value >= 97 && value <= 122) ) ){
										
										player1.text = player1.text.Remove (i, 1);
										

								}
						}
	
				}

		if (player2.text != string.Empty) {
			
				for (int j = 0; j < player2.text.Length; j++) {
						int value = ascllencoding.GetBytes (player2.text) [j];
					if (!((value >= 48 && value <= 57 || value == 64 || value == 42 || value == 95) || (value >= 65 && value <= 90) || (value >= 97 && value <= 122))) {
								player2.text = player2.text.Remove (j, 1);
						}
				}
				
		}



		}
	public void helpBtnClick()
	{
			begin_offset.SetActive(false);
			help_offset.SetActive(true);
			whichScene = "help";
			

	}
	public void settingBtnClick()
	{
			
			begin_offset.SetActive(false);
		setting_offset.SetActive(true);
		
		// The default null doubles as the missing marker, so an absent name shows Player1.
		if (PlayerPrefs.GetString ("p1name", "null") != "null") {
						player1.text=PlayerPrefs.GetString ("p1name", "null");
				} else {
						player1.text="Player1";
				}
		if (PlayerPrefs.GetString ("p2name", "null") != "null") {
						player2.text=PlayerPrefs.GetString ("p2name", "null");
				} else {
						player2.text="Player2";
				}
				
		// A value of -1 marks missing friction; in that case the slider starts at 0.5.
		if (PlayerPrefs.GetFloat ("friction", -1) == -1) {
						friction.scrollValue=0.5f;
				} else {
						friction.scrollValue=PlayerPrefs.GetFloat ("friction", -1);
				}
				
		ascllencoding=new ASCIIEncoding ();
		
			string isMusicOn=PlayerPrefs.GetString("music","null");
		
				// A missing music key (null) shows the on toggle; an unexpected string leaves both
				// toggles as they were.
				switch (isMusicOn) {
			
						case "on":
							NGUITools.SetActive(music_on,true);
							NGUITools.SetActive(music_off,false);
							break;
						case "off":
							NGUITools.SetActive(music_off,true);
							NGUITools.SetActive(music_on,false);
							break;
						case "null":
							NGUITools.SetActive(music_off,false);
							NGUITools.SetActive(music_on,true);
							break;
						default:
							break;
				
				}
		
		
			string isSoundOn=PlayerPrefs.GetString("sound_OnorNot","null");
			
				// Same mapping for the sound key that AudioController reads in Awake.
				switch (isSoundOn) {
						
						case "on":
							NGUITools.SetActive(sound_on,true);
							NGUITools.SetActive(sound_off,false);
							break;
						case "off":
							NGUITools.SetActive(sound_off,true);
							NGUITools.SetActive(sound_on,false);
							break;
						case "null":
							NGUITools.SetActive(sound_off,false);
							NGUITools.SetActive(sound_on,true);
							break;	
						default:
							break;
				
				}
		
			whichScene="set";
			

	}

	/// <summary>
	/// Also called by Escape on the begin panel; it swaps the ad calls that Awake made.
	/// </summary>
	public void quitBtnClick()
	{
			begin_offset.SetActive(false);
		quit_offset.SetActive(true);
		whichScene="quit";
		
		Advertisement_Script.internalHideAdmob ();
		Advertisement_Script.internalShowAdmobRect ();
	}


	//界面跳转事件
	public void helpScene_EscapeClick()
	{
			// Escape and back leave help the same way, and both also hide the two loading objects.
			help_offset.SetActive(false);
			begin_offset.SetActive(true);
			loading1.SetActive (false);
			loading2.SetActive (false);
			whichScene="begin";
	}
	public void helpScene_BackClick()
	{
			help_offset.SetActive(false);
		begin_offset.SetActive(true);
		loading1.SetActive (false);
		loading2.SetActive (false);
		whichScene="begin";
	}

	public void setScene_EscapeClick()
	{
			
			// An emptied name field is saved as the default name rather than as an empty string.
			if (player1.text != string.Empty) {
				
				PlayerPrefs.SetString ("p1name",player1.text);
		} else {
				PlayerPrefs.SetString ("p1name","Player1");
				
		}
			if (player2.text != string.Empty) {
					
					PlayerPrefs.SetString ("p2name",player2.text);
			} else {
					PlayerPrefs.SetString ("p2name","Player2");
					
			}
			// Friction is saved as the slider's scroll value, which settingBtnClick restores.
			PlayerPrefs.SetFloat ("friction",friction.scrollValue);
			
			
			setting_offset.SetActive(false);
			begin_offset.SetActive(true);
		loading1.SetActive (false);
		loading2.SetActive (false);
		whichScene="begin";
	

	}
	public void setScene_BackClick()
	{
			//保存姓名
			if (player1.text != string.Empty) {
				
					PlayerPrefs.SetString ("p1name",player1.text);
			} else {
				PlayerPrefs.SetString ("p1name","Player1");
				
		}
			if (player2.text != string.Empty) {
					
					PlayerPrefs.SetString ("p2name",player2.text);
			} else {
					PlayerPrefs.SetString ("p2name","Player2");
					
			}
			PlayerPrefs.SetFloat ("friction",friction.scrollValue);
			
			
			setting_offset.SetActive(false);
			begin_offset.SetActive(true);
		loading1.SetActive (false);
		loading2.SetActive (false);
		whichScene="begin";
		
	}
	/// <summary>
	/// Leaves the quit panel for begin and restores the ad state Awake set.
	/// </summary>
	public void quitScene_EscapeClick()
	{
		quit_offset.SetActive(false);
		begin_offset.SetActive(true);
		loading1.SetActive (false);
		loading2.SetActive (false);
		whichScene="begin";
		Advertisement_Script.internalHideAdmobRect ();
		Advertisement_Script.internalShowAdmob ();
	}
	public void quitScene_BackClick()
	{
		quit_offset.SetActive(false);
		begin_offset.SetActive(true);
		loading1.SetActive (false);
		loading2.SetActive (false);
		whichScene="begin";
		Advertisement_Script.internalHideAdmobRect ();
		Advertisement_Script.internalShowAdmob ();
	}
		
}
