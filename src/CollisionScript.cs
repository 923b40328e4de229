/*
 * Scores a puck by how far along the table it comes to rest. OnCollisionStay keeps isOnPlane
 * current. Update adds points once Judge_ok, which is set elsewhere, and isOnPlane are both true,
 * and the component then removes itself so each puck scores at most once. Touching a "zhuotai"
 * object past z -3 plays a sound and removes the component before any scoring.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
	

	public bool isOnPlane;

	private int flag_Rotatedir = -1;
	private int Only_one = 1;
	private bool flag_CanRotate = false;

	public bool Judge_ok = false;
	
	void Update () {
		if(this.transform.localPosition.z >= 15.3f || Mathf.Abs(this.transform.localPosition.x) >=0.84f)
		{
			this.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}
		
		if(Judge_ok && isOnPlane)
		{
			// Bands are checked from the far end inward. For example, z = 13.0 fails 15.0 and
			// 13.74, passes 12.14, and adds 3. Below 7.83 nothing is added, yet the component is
			// still removed.
			if ( this.transform.position.z >= 15.0f)
			{
				Score.Player_Score+=5;
				Score.current_score_Player1_score+=5;
			}
			else if(this.transform.position.z >= 13.74f && this.transform.position.z < 15.0f )
			{
				Score.Player_Score+=4;
				Score.current_score_Player1_score+=4;
			}
			else if(this.transform.position.z >= 12.14f && this.transform.position.z < 13.74f )
			{
				Score.Player_Score+=3;
				Score.current_score_Player1_score+=3;
			}
			else if(this.transform.position.z >= 10.59f && this.transform.position.z < 12.14f )
			{
				Score.Player_Score+=2;
				Score.current_score_Player1_score+=2;
			}
			else if(this.transform.position.z >= 7.83f && this.transform.position.z < 10.59f )
			{
				Score.Player_Score+=1;
				Score.current_score_Player1_score+=1;
			}
			Destroy(this.transform.GetComponent<CollisionScript>());
		}
	}
	
	

	void OnCollisionEnter(Collision collision) {
		
		// Only_one blocks repeat handling within the same step, because Destroy removes the
		// component only later in the frame.
		if( collision.gameObject.tag.CompareTo("zhuotai") == 0 &&Only_one==1)
		{
			if(this.transform.localPosition.z>-3.0f)
			{
				AudioController.instance.playClip(AudioName.diaoluo);
				Only_one = 2;
				Destroy(this.transform.GetComponent<CollisionScript>());
			}
		}
		
		
		if(collision.transform.tag.CompareTo("Player") == 0)
		{
			this.transform.GetComponent<Rigidbody>().velocity *= 0.75f;
		}
		
	}
	
	void OnCollisionStay (Collision collision) {
		
		if( collision.gameObject.tag.CompareTo("zhuotai") != 0)
		{
			
			if(this.transform.localPosition.y >= 5.265f && this.transform.localPosition.z <= 15.35f)
			{
				isOnPlane = true;
			}
			else{
			
				isOnPlane = false;
			}
		}
		else
		{
			isOnPlane = false;
		}
	}
}
