/*
 * Watches one launched object on the table: frees its rotation once it passes the far edge or the
 * sides, awards computer points by z band when Judge_ok and isOnPlane are both set, and removes
 * itself after scoring or after its first contact with the zhuotai-tagged object beyond z -3.
 * isOnPlane is refreshed by each collision-stay call.
 */
using UnityEngine;


public class Player_CollisionScript : MonoBehaviour
{
	public bool isOnPlane;
	public bool Judge_ok;
	int Only_one=1;//判断碰撞桌子的时候只执行一次声音
	bool flag_CanRotate;
	private int flag_Rotatedir=-1;
	
	// Update is called once per frame
	void Update ()
	{		

		// Past z 15.3 or |x| 0.84 every rigidbody constraint is lifted so it can tumble off.
		if (transform.localPosition.z >= 15.3f || Mathf.Abs (transform.localPosition.x) >= 0.84f) {
			
			transform.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.None;
		}


		// Bands by z: 15 or more scores 5, down to 7.83–10.59 scoring 1; below 7.83 scores
		// nothing. Destroying this component right after makes the award happen once.
		if (Judge_ok == true && isOnPlane == true) {
			if(transform.position.z>=15f){
				Score.Computer_Score+=5;
				Score.current_score_Computer_Score+=5;
			}else if(transform.position.z>=13.74f&&transform.position.z<15f){
				Score.Computer_Score+=4;
				Score.current_score_Computer_Score+=4;
			}else if(transform.position.z>=12.14f&&transform.position.z<13.74f){
				Score.Computer_Score+=3;
				Score.current_score_Computer_Score+=3;
			}else if(transform.position.z>=10.59f&&transform.position.z<12.14f){
				Score.Computer_Score+=2;
				Score.current_score_Computer_Score+=2;
			}else if(transform.position.z>=7.83f&&transform.position.z<10.59f){
				Score.Computer_Score+=1;
				Score.current_score_Computer_Score+=1;
			}

			Destroy(transform.GetComponent<Player_CollisionScript>());
		}
	}

	void OnCollisionEnter (Collision collision)
	{

		// Only_one and the self-destruction together limit the drop sound to a single play.
		if(collision.gameObject.tag.CompareTo("zhuotai")==0&&Only_one==1){
		
			if(transform.localPosition.z>-3){
				AudioController.instance.playClip(AudioName.diaoluo);
				Only_one=2;
				Destroy(transform.GetComponent<Player_CollisionScript>());
			}
			
		}

		if(collision.transform.tag.CompareTo("Player")==0){
			// Hitting another Player-tagged object keeps 75% of its velocity.
			transform.GetComponent<Rigidbody>().velocity*=0.75f;
		}
	}

	


	void OnCollisionStay (Collision collision)
	{

		// True only while touching something not tagged zhuotai at y ≥ 5.265 and z ≤ 15.35; any
		// other contact clears it.
		if (collision.gameObject.tag.CompareTo ("zhuotai") != 0
			&& transform.localPosition.y >= 5.265f && transform.localPosition.z <= 15.35f) {
			isOnPlane = true;
		}else{
			isOnPlane=false;
		}
	}
}
