/*
 * Launches one computer-controlled puck. Awake places it at a random x on the start line and picks
 * a launch force from a weighted roll. Start waits 0.5 s and plays its animation, while Update
 * pins z to yChange so the puck cannot move forward early. Once the ComputerBallMove clip is no
 * longer playing, FixedUpdate applies the force along z, hands the turn state to GolbalScript and
 * removes this component, which also ends the z pinning.
 */
using UnityEngine;
using System.Collections;

public class ComputerScript : MonoBehaviour {
	

	/// <summary>
	/// Z coordinate that Update holds the puck at until launch; Awake also starts it at -3.5.
	/// </summary>
	public float yChange = -3.5f;
	private GameObject respwn;
	private float count_Time;
	private float startX;
	
	private float force;
	private bool checkOnce;
	private int HardLevel = 1;
	private bool flag_PlayAnimation;
	
	void Awake()
	{
		respwn = GameObject.Find("RespawnPoint");
		
		startX = Random.Range(-0.6f,0.6f);
		
		transform.position = new Vector3(startX,respwn.transform.position.y,-3.5f);
		
		switch(HardLevel)
		{
		case 1:
			// The integer Range excludes 100, so roll is 0 to 99 and each trailing number is a
			// percentage. For example, roll = 40 gives a force of 232 to 244. No force between 253
			// and 256 is ever picked.
			int roll = Random.Range(0,100);
			if(roll>=0 && roll < 5)//5
			{
				force = Random.Range(170.0f,198.0f);
			}
			else if(roll>=5 && roll < 15)//10
			{
				force = Random.Range(198.0f,220.0f);
			}
			else if(roll>=15 && roll < 25)//10
			{
				force = Random.Range(220.0f,232.0f);
			}
			else if(roll>=25 && roll < 55)//30
			{
				force = Random.Range(232.0f,244.0f);
			}
			else if(roll>=55 && roll < 80)//25
			{
				force = Random.Range(244.0f,253.0f);
			}
			else if(roll>=80 && roll < 90)//10
			{
				force = 253.0f;
			}
			else//10
			{
				force = Random.Range(256.0f,260.0f);
			}
			break;
		case 2:
			force = Random.Range(-7.0f,-6.0f);
			break;
		default:
			break;
		}
		
		checkOnce = true;
		flag_PlayAnimation = false;
	}
	
	void Start () {
		
		StartCoroutine(wait());
		
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.5f);
		transform.GetComponent<Animation>().Play();
		flag_PlayAnimation = true;
	}
	
	void Update () {
		
		transform.position = new Vector3(transform.position.x,transform.position.y,yChange);
	}
	
	void FixedUpdate()
	{
		// Nothing happens while ButtonShow.ShowOrNot is true, so the launch waits for the pause
		// panel to close.
		if(!ButtonShow.ShowOrNot)
		{
			if(transform.localPosition.z >= 15.35f || Mathf.Abs(transform.localPosition.x) >=0.84f)
			{
				transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			}
			
			if(checkOnce)
			{
				// Runs on the first unpaused physics step, which can come before the 0.5 s wait
				// ends. Each qualifying puck can add to force separately, so several pucks lined
				// up with this one stack their bonuses.
				GameObject[] pucks = GameObject.FindGameObjectsWithTag("Player");
				
				foreach (GameObject obj in pucks) {
					// Names containing "c" are tested first, and this branch does not skip this
					// puck's own object the way the "p" branch does.
					if(obj.transform.name.Contains("c"))
					{
						if(Mathf.Abs(obj.transform.position.x - transform.position.x) <= 0.1f)
						{
							if(obj.transform.position.z <= 15.3f)
							{
								if(MathUtil.isProbalilityTrue(0.4f))
								{
									force += MathUtil.getRandomNum(10.0f,20.0f);
								}
							}
						}
					}
					else if(obj.transform.name.Contains("p"))
					{
						if(obj.gameObject.name.CompareTo(transform.name)!=0)
						{
							if(Mathf.Abs(obj.transform.position.x - transform.position.x) <= 0.1f)
							{
								if(obj.transform.position.z <= 15.3f)
								{
									if(MathUtil.isProbalilityTrue(0.4f))
									{
										force += MathUtil.getRandomNum(10.0f,20.0f);
									}
								}
							}
						}
					}
				}
				checkOnce = false;
			}
			
			if(flag_PlayAnimation )
			{
				if(!transform.GetComponent<Animation>().IsPlaying("ComputerBallMove"))
				{
					transform.GetComponent<Rigidbody>().AddForce(0,0,force);
					GolbalScript.instance.whoseTurn = true;
					GolbalScript.pp = transform.name;
					GolbalScript.followTarget = gameObject;
					AudioController.instance.playClip(AudioName.huadong);
					Destroy(gameObject.GetComponent<ComputerScript>());
				}
			}
			
		}
		
		
	}
	



}
