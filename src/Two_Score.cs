/*
 * Keeps both players' point totals in static fields shared by all instances. Start zeroes all
 * four, and Two_Player_CollisionScript adds the same points to both fields of a player.
 */
using UnityEngine;
public class Two_Score : MonoBehaviour {
   

    public static int Player1_Score;
    public static int Player2_Score;

    public static int current_score_Player1_score;
    public static int current_score_Player2_score;
    void Start()
    {
      

        Player1_Score = 0;
        Player2_Score = 0;

        
    
        current_score_Player1_score = 0;
        current_score_Player2_score = 0;
    

   
    }

}
