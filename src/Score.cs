/*
 * Static score counters shared by every script; Start zeroes all four, so they reset each time a
 * Score object starts.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	
	public static int  Player_Score;
	
	public static int  Computer_Score;
	
	public static int current_score_Player1_score;
	
	public static int current_score_Computer_Score;
	
	void Start(){
		Player_Score=0;
		
		Computer_Score=0;
		
		current_score_Player1_score=0;
		
		current_score_Computer_Score=0;
		

	}
	

}
