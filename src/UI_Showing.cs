/*
 * Refreshes the match HUD either for one player against the computer or for two players, as chosen
 * by the OnePlay and TwoPlay flags. Each frame it copies counts from GolbalScript or
 * Two_GolbalScript, blinks and spins the indicator of whoever is playing, and formats scores from
 * Score or Two_Score. Start fills in the stored player names. Both modes share one pair of blink
 * timers.
 */
using UnityEngine;

public class UI_Showing : MonoBehaviour {
	
	public UILabel player1_name;
	public UILabel player1_score;
	public UILabel player1_count;
	public GameObject player1_turn;
	public GameObject player1_RotateObj;
	
	public UILabel player2_name;
	public UILabel player2_score;
	public UILabel player2_count;
	public GameObject player2_turn;
	public GameObject player2_RotateObj;
	
	/// <summary>
	/// Blink timers for the first and second side. Each side zeroes the other's timer, so a new
	/// turn starts its blink from the beginning.
	/// </summary>
	private float Player_Time;
	private float Computer_Time;
	
	public bool OnePlay;
	public bool TwoPlay;
	
	
	public static UI_Showing instance;
	void Awake()
	{
		instance = this;
	}
	void Start () {
		// A stored name equal to "null" is treated as missing, and the default shows.
		if(PlayerPrefs.GetString("p1name", "null") != "null")
		{
			player1_name.text = PlayerPrefs.GetString("p1name", "null");
		}
		else
		{
			player1_name.text = "Player1";
		}
		if(PlayerPrefs.GetString("p2name", "null") != "null")
		{
			player2_name.text = PlayerPrefs.GetString("p2name", "null");
		}
		else
		{
			player2_name.text = "Player2";
		}
	}
	
	void Update () {
		
		if(OnePlay)
		{
			player1_count.text = GolbalScript.instance.player_count.ToString();
			player2_count.text = GolbalScript.instance.computer_count.ToString();
		}
		if(TwoPlay)
		{
			player1_count.text = Two_GolbalScript.instance.player1_count.ToString();
			player2_count.text = Two_GolbalScript.instance.player2_count.ToString();
		}
		
		if(OnePlay)
		{
			if(GolbalScript.instance.play_isPlayeing)
			{
				if(player2_turn.gameObject.activeSelf)
				{
					player2_turn.gameObject.SetActive(false);
				}
				// One-second blink cycle: the indicator shows while the timer is in (0, 0.5],
				// hides in (0.5, 1], and the timer resets to 0 once it passes 1; the reset frame
				// leaves the indicator hidden. For example, 0.3 shows it and 0.7 hides it.
				Player_Time += Time.deltaTime;
				Computer_Time = 0;
				if(0 < Player_Time && Player_Time <= 0.5f)
				{
					player1_turn.gameObject.SetActive(true);
				}
				else if(0.5f < Player_Time && Player_Time <= 1)
				{
					player1_turn.gameObject.SetActive(false);
				}
				else
				{
					Player_Time = 0;
				}
				
				// Spins 350 degrees per second, independent of frame rate through deltaTime.
				player1_RotateObj.transform.Rotate(Vector3.down*Time.deltaTime*350);
			}
			// This is a separate if, not an else: should both flags be true, this branch runs last
			// in the frame, hides player1_turn and zeroes Player_Time.
			if(GolbalScript.instance.computer_isPlaying)
			{
				if(player1_turn.gameObject.activeSelf)
				{
					player1_turn.gameObject.SetActive(false);
				}
				Player_Time = 0;
				Computer_Time += Time.deltaTime;
				
				if(0 < Computer_Time && Computer_Time <= 0.5f)
				{
					player2_turn.gameObject.SetActive(true);
				}
				else if(0.5f < Computer_Time && Computer_Time <= 1)
				{
					player2_turn.gameObject.SetActive(false);
				}
				else
				{
					Computer_Time = 0;
				}
				
				player2_RotateObj.transform.Rotate(Vector3.down*Time.deltaTime*350);
			}
		}
		
		if(TwoPlay)
		{
			if(Two_GolbalScript.instance.player1_isPlayeing)
			{
				if(player2_turn.gameObject.activeSelf)
				{
					player2_turn.gameObject.SetActive(false);
				}
				Player_Time += Time.deltaTime;
				Computer_Time = 0;
				if(0 < Player_Time && Player_Time <= 0.5f)
				{
					player1_turn.gameObject.SetActive(true);
				}
				else if(0.5f < Player_Time && Player_Time <= 1)
				{
					player1_turn.gameObject.SetActive(false);
				}
				else
				{
					Player_Time = 0;
				}
				
				player1_RotateObj.transform.Rotate(Vector3.down*Time.deltaTime*350);
			}
			if(Two_GolbalScript.instance.player2_isPlaying)
			{
				if(player1_turn.gameObject.activeSelf)
				{
					player1_turn.gameObject.SetActive(false);
				}
				Player_Time = 0;
				Computer_Time += Time.deltaTime;
				
				if(0 < Computer_Time && Computer_Time <= 0.5f)
				{
					player2_turn.gameObject.SetActive(true);
				}
				else if(0.5f < Computer_Time && Computer_Time <= 1)
				{
					player2_turn.gameObject.SetActive(false);
				}
				else
				{
					Computer_Time = 0;
				}
				
				player2_RotateObj.transform.Rotate(Vector3.down*Time.deltaTime*350);
			}
		}
		
		if(OnePlay)
		{
			// Scores are written with a space between the tens digit and the rest: 7 stays "7" and
			// 23 becomes "2 3". Anything from 30 up uses the last branch, so 42 shows as "3 12",
			// and a negative score stays in the first branch.
			if(Score.Player_Score <= 9)
			{
				player1_score.text = Score.Player_Score.ToString();
			}
			else if(Score.Player_Score <= 19)
			{
				player1_score.text = "1 "+(Score.Player_Score - 10).ToString();
			}
			else if(Score.Player_Score <= 29)
			{
				player1_score.text = "2 "+(Score.Player_Score - 20).ToString();
			}
			else
			{
				player1_score.text = "3 "+(Score.Player_Score - 30).ToString();
			}
		}
		
		if(TwoPlay)
		{
			if(Two_Score.Player1_Score <= 9)
			{
				player1_score.text = Two_Score.Player1_Score.ToString();
			}
			else if(Two_Score.Player1_Score <= 19)
			{
				player1_score.text = "1 "+(Two_Score.Player1_Score - 10).ToString();
			}
			else if(Two_Score.Player1_Score <= 29)
			{
				player1_score.text = "2 "+(Two_Score.Player1_Score - 20).ToString();
			}
			else
			{
				player1_score.text = "3 "+(Two_Score.Player1_Score - 30).ToString();
			}
		}
		
		if(OnePlay)
		{
			if(Score.Computer_Score <= 9)
			{
				player2_score.text = Score.Computer_Score.ToString();
			}
			else if(Score.Computer_Score <= 19)
			{
				player2_score.text = "1 "+(Score.Computer_Score - 10).ToString();
			}
			else if(Score.Computer_Score <= 29)
			{
				player2_score.text = "2 "+(Score.Computer_Score - 20).ToString();
			}
			else
			{
				player2_score.text = "3 "+(Score.Computer_Score - 30).ToString();
			}
		}
		
		if(TwoPlay)
		{
			if(Two_Score.Player2_Score <= 9)
			{
				player2_score.text = Two_Score.Player2_Score.ToString();
			}
			else if(Two_Score.Player2_Score <= 19)
			{
				player2_score.text = "1 "+(Two_Score.Player2_Score - 10).ToString();
			}
			else if(Two_Score.Player2_Score <= 29)
			{
				player2_score.text = "2 "+(Two_Score.Player2_Score - 20).ToString();
			}
			else
			{
				player2_score.text = "3 "+(Two_Score.Player2_Score - 30).ToString();
			}
		}
	}
	
	
	/// <summary>
	/// Routes the pause button to the panel of the active mode; with both flags set, both panels
	/// open.
	/// </summary>
	public void pauseBtnClick()
	{
		if(OnePlay)
		{
			ButtonShow.instance.showPause();
		}
		if(TwoPlay)
		{
			Two_ButtonShow.instance.showPause();
		}
	}
}
