/*
 * Drives the two-player pause and end-of-match overlays by switching NGUI objects on and off.
 * Awake stores the component in the static instance and calls Init, which hides every panel,
 * clears the labels, resets the result flags and reads a saved ad counter. Once isShowWhoWin is
 * set along with a winner flag and is_morethan15, Update applies the matching result board every
 * frame. The ad calls run once per Init. showPause and hidePause toggle the pause panel and copy
 * the paused state into Two_GolbalScript and UI_Playing.
 */
using UnityEngine;

public class Two_ButtonShow : MonoBehaviour
{
	/// <summary>
	/// Static, so the value is shared by every instance; showPause sets it to true, and hidePause
	/// and Init set it to false.
	/// </summary>
	public static bool ShowOrNot;
	public GameObject blackbg;
	public GameObject pause;
	public GameObject mainmenu;
	public GameObject retry;
	public GameObject pausebtn;
	public GameObject win_pause_less15;
	public GameObject WinLabel;
	public bool isShowWhoWin=false;
	public bool is_player1win=false;
	public bool is_player2win=false;
	public bool is_nobodywin=false;
	public bool is_morethan15=false;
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
	/// Makes the ad calls in Update run once per Init instead of on every frame while a result is
	/// shown.
	/// </summary>
	private bool adsAddOnce;
	private int adsCount;
	
	public static Two_ButtonShow instance;
	
	void Awake(){
		instance = this;
		Init();
	}

	public void Init(){
		isShowWhoWin = false;
		is_player1win=false;
		is_player2win=false;
		is_nobodywin=false;
		is_morethan15=false;
		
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
		
		winner_name_label.text=string.Empty;
		score_label.text=string.Empty;
		winner_Namemorethan15.text=string.Empty;
		
		UI_Playing.flag_OnePlayPause=false;
		
		adsAddOnce=true;
		// Read only here. Update saves adsCount+1, but the field keeps its old value until the
		// next Init.
		adsCount=PlayerPrefs.GetInt("ShuffleAdsCount",0);
	}
	
	void Update(){
		// Nothing here clears this flag, so the objects are activated and the labels rewritten on
		// every frame while it stays set.
		if(isShowWhoWin){
			NGUITools.SetActive(mainbtn,true);

			if(is_morethan15==false){
				NGUITools.SetActive(blackbg,true);
				NGUITools.SetActive(win_board_lessthan15,true);
				NGUITools.SetActive(win_pause_less15,true);
				// The winner checks are independent; if both players' flags are set, player 2's
				// name and score replace player 1's.
				if(is_player1win){
					winner_name_label.text=PlayerPrefs.GetString("p1name","Player1");
					NGUITools.SetActive(win_this_match,true);
					NGUITools.SetActive(get_point_label,true);
					score_label.text=Two_Score.current_score_Player1_score.ToString();
				}
				if(is_player2win){
					winner_name_label.text=PlayerPrefs.GetString("p2name","Player2");
					NGUITools.SetActive(win_this_match,true);
					NGUITools.SetActive(get_point_label,true);
					score_label.text=Two_Score.current_score_Player2_score.ToString();
				}
				if(is_nobodywin){
					NGUITools.SetActive(draw_this_match,true);
				}
				if(adsAddOnce){
					Advertisement_Script.internalShowAdmob();
					adsAddOnce=false;
				}
			}
			if(is_morethan15){
				if(adsAddOnce){
					Advertisement_Script.internalShowAdmob();
					// Example: a stored count of 0 skips the interstitial and saves 1; after the
					// next Init it reads 1, so the interstitial shows and 2 is saved.
					if(adsCount!=0){
						Advertisement_Script.interShowAdmobIntertitial();
					}
					PlayerPrefs.SetInt("ShuffleAdsCount",adsCount+1);
					adsAddOnce=false;
				}

				NGUITools.SetActive(blackbg,true);
				NGUITools.SetActive(win_board_morethan15,true);
				NGUITools.SetActive(retrybtn,true);
				
				NGUITools.SetActive(WinLabel,true);
				if(is_player1win){
					winner_Namemorethan15.text=PlayerPrefs.GetString("p1name","Player1");
				}
				if(is_player2win){
					winner_Namemorethan15.text=PlayerPrefs.GetString("p2name","Player2");
				}
				
			}
		}
		
	}
	
	public void showPause(){	
		Advertisement_Script.internalShowAdmob();
		
		ShowOrNot = true;
		NGUITools.SetActive(blackbg,true);
		NGUITools.SetActive(mainmenu,true);
		NGUITools.SetActive(retry,true);
		NGUITools.SetActive(pausebtn,true);
		NGUITools.SetActive(pause,true);
		Two_GolbalScript.instance.IsPause=true;
		Two_GolbalScript.instance.Escape_count=1;
		
		UI_Playing.flag_OnePlayPause=true;
		
	}
	public void hidePause(){
		Advertisement_Script.internalHideAdmob();
		
		ShowOrNot = false;
		NGUITools.SetActive(blackbg,false);
		NGUITools.SetActive(mainmenu,false);
		NGUITools.SetActive(retry,false);
		NGUITools.SetActive(pausebtn,false);
		NGUITools.SetActive(pause,false);
		// showPause does not change the time scale, but hiding always sets it back to 1.
		Time.timeScale = 1;
		Two_GolbalScript.instance.IsPause=false;
		Two_GolbalScript.instance.Escape_count=0;
		
		UI_Playing.flag_OnePlayPause=false;
	}
}
