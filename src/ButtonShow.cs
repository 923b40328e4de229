/*
 * Drives the pause menu and the end-of-match boards by activating NGUI objects. Init hides all its
 * panels and buttons and clears the flags. Update then polls flags that other code sets:
 * isShowWhoWin gates everything, is_morethan15 picks the board, and the matching objects are
 * re-activated every frame. showPause and hidePause toggle the pause panel and mirror the paused
 * state into GolbalScript, UI_Playing and the static ShowOrNot.
 */
using UnityEngine;

public class ButtonShow : MonoBehaviour {
	
	/// <summary>
	/// Read by ComputerScript, which holds back its launch while this is true.
	/// </summary>
	public static bool ShowOrNot = false;
	
	public GameObject blackbg;
	public GameObject pause;
	public GameObject mainmenu;
	public GameObject retry;
	
	public GameObject pausebtn;
	
	public GameObject win_pause_less15;
	
	public GameObject WinLabel;
	
	public bool isShowWhoWin;
	public bool is_player1win;
	public bool is_computerwin;
	public bool is_nobodywin;
	public bool is_morethan15;
	
	public GameObject win_board_lessthan15;
	public GameObject get_point_label;
	public UILabel score_label;
	public UILabel winner_name_label;
	public GameObject win_this_match;
	public GameObject draw_this_match;
	
	public GameObject win_board_morethan15;
	public UILabel winner_Namemorethan15;
	
	public GameObject mainbtn;
	public GameObject retrybtn;
	/// <summary>
	/// Lets the ad calls in Update run once per Init, although Update repeats the board setup every
	/// frame.
	/// </summary>
	private bool adsAddOnce;
	
	/// <summary>
	/// Copy of the stored ShuffleAdsCount, read only in Init.
	/// </summary>
	private int adsCount;
	
	public static ButtonShow instance;
	void Awake(){
		instance = this;
		Init ();
	}
	public void Init()
	{
		isShowWhoWin = false;
		is_player1win = false;
		is_computerwin = false;
		is_nobodywin = false;
		is_morethan15 = false;
		ShowOrNot = false;
		
		NGUITools.SetActive(blackbg,false);
		NGUITools.SetActive(pause,false);
		NGUITools.SetActive(mainmenu,false);
		NGUITools.SetActive(retry,false);
		
		NGUITools.SetActive(pausebtn,false);
		
		NGUITools.SetActive(win_pause_less15,false);
		
		NGUITools.SetActive(WinLabel,false);
		NGUITools.SetActive(mainbtn,false);
		NGUITools.SetActive(retrybtn,false);
		
		NGUITools.SetActive(win_board_lessthan15,false);
		NGUITools.SetActive(get_point_label,false);
		NGUITools.SetActive(win_this_match,false);
		NGUITools.SetActive(draw_this_match,false);
		NGUITools.SetActive(win_board_morethan15,false);
		
		winner_name_label.text = string.Empty;
		score_label.text = string.Empty;
		winner_Namemorethan15.text = string.Empty;

		// Clearing this lets BackMusicScript resume the music.
		UI_Playing.flag_OnePlayPause = false;
		adsAddOnce = true;
		
		adsCount = PlayerPrefs.GetInt("ShuffleAdsCount", 0);
	}
	
	void Update () {
		
		if(isShowWhoWin)
		{
			NGUITools.SetActive(mainbtn,true);
			if(!is_morethan15)
			{
				NGUITools.SetActive(blackbg,true);
				NGUITools.SetActive(win_board_lessthan15,true);
				NGUITools.SetActive(win_pause_less15,true);
			
				if(is_player1win)
				{
					// If both win flags are set, the later is_computerwin block overwrites this
					// name.
					winner_name_label.text = PlayerPrefs.GetString("p1name", "Player1");;
					NGUITools.SetActive(win_this_match,true);
					NGUITools.SetActive(get_point_label,true);
					
					// Rewritten every frame while isShowWhoWin holds, so later score changes still
					// show.
					score_label.text = Score.current_score_Player1_score + "";
				}
				if(is_computerwin)
				{
					winner_name_label.text = PlayerPrefs.GetString("p2name", "Player2");;
					NGUITools.SetActive(win_this_match,true);
					NGUITools.SetActive(get_point_label,true);
					
					score_label.text = Score.current_score_Computer_Score +"";
				}
				if(is_nobodywin)
				{
					NGUITools.SetActive(draw_this_match,true);
				}
				if(adsAddOnce)
				{
					Advertisement_Script.internalShowAdmob();
					adsAddOnce = false;
				}
				
			}
			if(is_morethan15)
			{
				if(adsAddOnce)
				{
					Advertisement_Script.internalShowAdmob();
					// The interstitial is skipped while the stored count is still 0. For example,
					// the first such board only writes 1; after the next Init reads 1, the
					// interstitial shows and 2 is written.
					if(adsCount != 0)
					{
						Advertisement_Script.interShowAdmobIntertitial();
					}
					PlayerPrefs.SetInt("ShuffleAdsCount", adsCount + 1);
					adsAddOnce = false;
				}
				NGUITools.SetActive(blackbg,true);
				NGUITools.SetActive(win_board_morethan15,true);
				
				NGUITools.SetActive(retrybtn,true);
				
				NGUITools.SetActive(WinLabel,true);
				
				if(is_player1win)
				{
					winner_Namemorethan15.text = PlayerPrefs.GetString("p1name", "Player1");;
					
				}
				if(is_computerwin)
				{
					winner_Namemorethan15.text =  PlayerPrefs.GetString("p2name", "Player2");;
				}
			}
			

		}
	}
	
	
	public void showPause()
	{
		Advertisement_Script.internalShowAdmob();
		ShowOrNot = true;
		NGUITools.SetActive(blackbg,true);
		NGUITools.SetActive(mainmenu,true);
		NGUITools.SetActive(retry,true);
		
		NGUITools.SetActive(pausebtn,true);
		NGUITools.SetActive(pause,true);
		GolbalScript.instance.IsPause = true;
		GolbalScript.instance.Escape_count = 1;
		UI_Playing.flag_OnePlayPause = true;
	}
	
	public void hidePause()
	{
		Advertisement_Script.internalHideAdmob();
		ShowOrNot = false;
		NGUITools.SetActive(blackbg,false);
		NGUITools.SetActive(mainmenu,false);
		NGUITools.SetActive(retry,false);
		
		NGUITools.SetActive(pausebtn,false);
		NGUITools.SetActive(pause,false);
		// showPause leaves Time.timeScale alone, so this line only matters when other code has
		// changed it.
		Time.timeScale = 1;
		GolbalScript.instance.IsPause = false;
		GolbalScript.instance.Escape_count = 0;
		UI_Playing.flag_OnePlayPause = false;
	}
	
	
	
}
