/*
 * Scores one puck once it rests on the target area, then removes itself. Judge_ok is public and is
 * never set in this class, while OnCollisionStay keeps isOnPlane current. When both hold, Update
 * adds 0 to 5 points by world z, to Player1 for names containing "p" or to Player2 for names
 * containing "c", checked in that order. It then destroys this component, so the puck scores once.
 * A first contact with a "zhuotai"-tagged object beyond z = -3 plays a sound and removes the
 * component, so that puck never scores.
 */
using UnityEngine;

public class Two_Player_CollisionScript : MonoBehaviour
{
    public bool isOnPlane;

    private int Only_one = 1;
    //true代表可以旋转，false代表不能旋转
    private bool flag_CanRotate;
    public bool Judge_ok;
    private int flag_Rotatedir = -1;
    
    void Update()
    {
        // Beyond local z 15.3 or |x| 0.84, all Rigidbody constraints are lifted.
        if (transform.localPosition.z >=15.3f || Mathf.Abs(transform.localPosition.x) >= 0.84f)
        {
            transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        }

        if (Judge_ok)
        {
            if (isOnPlane)
            {
                
                if (transform.name.Contains("p"))//玩家人
                {
                    // The bands use world z, so z = 12.5 scores 3. Anything below 7.83 scores
                    // nothing but still ends scoring.
                    if (transform.position.z >= 15f)
                    {
                        Two_Score.Player1_Score += 5;
                        Two_Score.current_score_Player1_score += 5;
                    }
                    else if (transform.position.z >= 13.74f && transform.position.z < 15f)
                    {
                        Two_Score.Player1_Score += 4;
                        Two_Score.current_score_Player1_score += 4;
                    }
                    else if (transform.position.z >= 12.14f && transform.position.z < 13.74f)
                    {
                        Two_Score.Player1_Score += 3;
                        Two_Score.current_score_Player1_score += 3;
                    }
                    else if (transform.position.z >= 10.59f && transform.position.z < 12.14f)
                    {
                        Two_Score.Player1_Score += 2;
                        Two_Score.current_score_Player1_score += 2;
                    }
                    else if (transform.position.z >= 7.83f && transform.position.z < 10.59f)
                    {
                        Two_Score.Player1_Score += 1;
                        Two_Score.current_score_Player1_score += 1;
                    }
                    Destroy(transform.GetComponent<Two_Player_CollisionScript>());
                }
                else if (transform.name.Contains("c"))//电脑人
                {
                    // Player2's top band starts at 14.94 rather than 15.
                    if (transform.position.z >= 14.94f)
                    {
                        Two_Score.Player2_Score += 5;
                        Two_Score.current_score_Player2_score += 5;
                    }
                    else if (transform.position.z >= 13.74f && transform.position.z < 14.94f)
                    {
                        Two_Score.Player2_Score += 4;
                        Two_Score.current_score_Player2_score += 4;
                    }
                    else if (transform.position.z >= 12.14f && transform.position.z < 13.74f)
                    {
                        Two_Score.Player2_Score += 3;
                        Two_Score.current_score_Player2_score += 3;
                    }
                    else if (transform.position.z >= 10.59f && transform.position.z < 12.14f)
                    {
                        Two_Score.Player2_Score += 2;
                        Two_Score.current_score_Player2_score += 2;
                    }
                    else if (transform.position.z >= 7.83f && transform.position.z < 10.59f)
                    {
                        Two_Score.Player2_Score += 1;
                        Two_Score.current_score_Player2_score += 1;
                    }
                    Destroy(transform.GetComponent<Two_Player_CollisionScript>());
                }


            }
            
        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag.CompareTo("zhuotai") == 0 && Only_one == 1)
        {
			// Destroy is deferred, and Only_one stops further zhuotai contacts from replaying the
			// sound before it takes effect.
			if(transform.localPosition.z > -3){
				AudioController.instance.playClip(AudioName.diaoluo);
				Only_one = 2;
				Destroy(transform.GetComponent<Two_Player_CollisionScript>());
			}
        }

        if (collision.transform.tag.CompareTo("Player") == 0)
        {
            // Contact with another "Player"-tagged object leaves this puck with 75% of its
            // velocity.
            transform.GetComponent<Rigidbody>().velocity *= 0.75f;
        }
    }

    void OnCollisionStay(Collision collision)
    {
        // Each call overwrites isOnPlane, so with several contacts the last one reported decides
        // it; contacts tagged "zhuotai" clear it.
        if (collision.gameObject.tag.CompareTo("zhuotai") != 0 &&
            transform.localPosition.y >= 5.265f && transform.localPosition.z <= 15.35f)
        {
            isOnPlane = true;
        }
        else
        {
            isOnPlane = false;
        }
    }
}
