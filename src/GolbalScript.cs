/*
 * Runs a one-player-against-computer match in which the two sides send four pieces each down a
 * lane, taking turns. The reload methods destroy every piece tagged Player, reset the counters and
 * set begin_Play, so the next Update spawns the first piece of the side named by IniteWho. While
 * whoseTurn is true, Update watches the latest piece through pos1 and pos2. Once that piece has
 * settled, passed z 15.5 or dropped below y 5.1 for long enough, Update spawns the other side's
 * next piece. After the eighth piece, TotalScore flags the leading pieces through Judge_ok, and
 * ten frames later Update sets the winner flags on ButtonShow. The class also handles pausing,
 * camera placement and the ad calls.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Update and FixedUpdate dereference Respwn_Obj, the eight prefab fields, Camera_first and the
/// ButtonShow, Score and AudioController statics without null checks, so all of these must be
/// assigned before play starts.
/// </summary>
public class GolbalScript : MonoBehaviour {
	/// <summary>
	/// Every piece, on either side, is instantiated at this object's position and rotation, so each
	/// throw starts from the same place.
	/// </summary>
	public GameObject Respwn_Obj;
	//this is for the computers resource
	public GameObject computer_one;
	public GameObject computer_two;
	public GameObject computer_three;
	public GameObject computer_four;

	/// <summary>
	/// Prefabs for the player's pieces, spawned in order as p1 to p4. Each clone is renamed so that
	/// TotalScore can tell the sides apart by whether its name contains p or c.
	/// </summary>
	public GameObject player_one;
	public GameObject player_two;
	public GameObject player_three;
	public GameObject player_four;

	/// <summary>
	/// Number of pieces each side still has to spawn in the current round. Both start at 4 and drop
	/// by one per spawn. Update switches on player_count when the player starts and on
	/// computer_count when the computer starts, so the values 3 down to 0 walk through the round.
	/// </summary>
	public int player_count=4;
	public int computer_count=4;

	/// <summary>
	/// This class only ever sets it to false, right after a spawn or at round end. While it is
	/// true, Update watches the latest piece and the camera follows followTarget; while it is
	/// false, FixedUpdate holds the camera at Camera_first.
	/// </summary>
	public bool whoseTurn;
	/// <summary>
	/// Seconds that the watched piece has met an end condition. It must reach 0.5 after a settle or
	/// a pass beyond z 15.5, or 1.5 after a fall below y 5.1, and it resets to zero when the next
	/// piece spawns.
	/// </summary>
	float countTime;
	/// <summary>
	/// pos1 is refreshed to the watched piece's position every frame, and pos2 only on frames where
	/// its velocity is exactly zero. Equal values therefore mean the piece is resting where it last
	/// stopped.
	/// </summary>
	Vector3 pos1;
	Vector3	pos2;
	public GameObject Camera_first;
	public static GameObject followTarget;
	/// <summary>
	/// Set true when a player piece spawns and false once its end condition is first met;
	/// computer_isPlaying does the same for computer pieces.
	/// </summary>
	public bool play_isPlayeing = false;
	public bool computer_isPlaying = false;
	float Camera_speed = 3.0f;
	/// <summary>
	/// One-shot request to spawn the first piece of a round. The reload methods set it, and the
	/// IniteWho switch in Update clears it after one spawn.
	/// </summary>
	private bool begin_Play = false;
	public static string pp = string.Empty;
	/// <summary>
	/// Chooses the side that throws first and the Update branch that runs: "player1_first" for the
	/// player, "player2_first" for the computer. Any other value spawns nothing.
	/// </summary>
	public static string IniteWho = "player1_first";
	/// <summary>
	/// Counts Escape presses while no result is shown; an odd count means the pause panel is open.
	/// It is reset to zero on every reload.
	/// </summary>
	public int Escape_count = 0;
	public bool IsPause = false;
	/// <summary>
	/// References to spawned pieces. A null value tells Update that the piece has not been spawned
	/// yet in this round, which is how each switch case decides which piece to watch.
	/// </summary>
	private GameObject p1;
	private GameObject p2;
	private GameObject p3;
	private GameObject p4;
	
	private GameObject c1;
	private GameObject c2;
	private GameObject c3;
	private GameObject c4;
	
	/// <summary>
	/// Time_start is set once the last piece has been judged. button_time then counts frames so
	/// that the result appears on the tenth frame.
	/// </summary>
	private bool Time_start = false;
	private int button_time = 0;
	
	/// <summary>
	/// Written by TotalScore: the first collected piece, the furthest piece of the side that is not
	/// leading, and that piece's z.
	/// </summary>
	private GameObject whoisFurthersst;
	private GameObject opponentWhoisFurthersst;
	private float opponentPos;
	/// <summary>
	/// Assigned in Awake, so other code can reach the scene's instance only after Awake has run.
	/// </summary>
	public static GolbalScript	instance;
	
	private GameObject[]	players;

	public static float xforce;
	public static float xratio;
	public static float zforce;
	public static float zratio;
	public static float beishu;
	public static float enterangle;
	
	void Awake(){
		// Awake runs before any Start, so this static is set before Start calls into the reload
		// logic.
		instance = this;
	}
	//when generate the scene, call this function
	void Start () {
		// A fresh scene starts a whole new match, so Start uses reLoad_more15, which also clears
		// the running totals.
		UI_Showing.instance.OnePlay = true;
		UI_Showing.instance.TwoPlay = false;
		reLoad_more15();
	}	
	
	/// <summary>
	/// Destroys every Player-tagged object, meaning all pieces of both sides. Once they are
	/// destroyed, Unity's overloaded == makes p1 to c4 compare equal to null, which returns the
	/// Update cases to their first branch.
	/// </summary>
	private void		destroyAllPlay()
	{
		players = GameObject.FindGameObjectsWithTag("Player");
		for (int i = 0; i < players.Length; i++){
			Destroy(players[i].gameObject);
		}
		players = null;
	}
	
	/// <summary>
	/// Starts the next round of the same match and keeps Score.Player_Score and
	/// Score.Computer_Score. The side that scored more in the round just played throws first next.
	/// </summary>
	public void reLoad_less15()
	{
		Advertisement_Script.internalHideAdmob();
		this.Escape_count = 0;

		destroyAllPlay();

		Time_start = false;
		button_time = 0;
		countTime = 0;
		whoseTurn = false;
		play_isPlayeing = false;
		computer_isPlaying = false;
		player_count = 4;
		computer_count = 4;
		pp = string.Empty;
		
		// For example, round scores of 1 for the player and 3 for the computer select
		// "player2_first". A 2 to 2 tie falls through to the player starting.
		if (Score.current_score_Player1_score > Score.current_score_Computer_Score) {
			IniteWho = "player1_first";
		}else if(Score.current_score_Player1_score < Score.current_score_Computer_Score){
			IniteWho = "player2_first";
		}else{
			IniteWho = "player1_first";
		}
		
		// The round scores are cleared only after the starting side has been chosen from them;
		// doing this the other way round would always pick the player.
		Score.current_score_Player1_score = 0;
		Score.current_score_Computer_Score = 0;
		
		
		IsPause = false;
		ButtonShow.instance.Init();
		
		
		// Set last so that the first spawn happens on the next Update, after all counters are back
		// to 4.
		begin_Play = true;
	}
	/// <summary>
	/// Starts a whole new match: it clears the running totals as well as the round scores, and the
	/// player always throws first.
	/// </summary>
	public void reLoad_more15()
	{
		Advertisement_Script.internalHideAdmob();
		this.Escape_count = 0;
		
		destroyAllPlay();
		
		Time_start = false;
		button_time = 0;
		countTime = 0;
		
		whoseTurn = false;
		play_isPlayeing = false;
		computer_isPlaying = false;
		player_count = 4;
		computer_count = 4;
		
		pp = string.Empty;
		
		
		Score.Player_Score = 0;
		Score.Computer_Score = 0;
		
		IniteWho = "player1_first";
		
		Score.current_score_Player1_score = 0;
		Score.current_score_Computer_Score = 0;
		
		IsPause = false;
		ButtonShow.instance.Init();

		begin_Play = true;
	}
	
	/// <summary>
	/// Shows an interstitial once for each condition that holds, so when the game is paused and the
	/// 15 threshold has not been reached it is requested twice. It then loads BeginScene.
	/// </summary>
	public void SceneToBegin(){
		if(IsPause){
			Advertisement_Script.interShowAdmobIntertitial();
		}
		if(!ButtonShow.instance.is_morethan15){
			Advertisement_Script.interShowAdmobIntertitial();
		}
		Application.LoadLevel("BeginScene");
	}
	
	// Update is called once per frame
	void Update () {



		//Time.timeScale = 0.0f; when i want to pause the game
		if (IsPause) {
			// Setting the time scale to zero freezes physics and Time.deltaTime, so the countTime
			// timers below also stop while the game is paused.
			Time.timeScale = 0.0f;
		} else {
			Time.timeScale = 1.0f;
		}

		//每50帧GC一次
		if(Time.frameCount%50==0){
			System.GC.Collect();
		}

		//You begin push the ball ,this structure has 2 group
		switch (IniteWho)
		{
		// This case spawns the player's p1 only once per round, because begin_Play is cleared in
		// the same step.
		case "player1_first":

			if (begin_Play) {
				p1 = (GameObject)Instantiate(player_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation); 
				p1.transform.name = "p1";
				// player_count drops to 3 here, so the player-first switch below enters case 3
				// while p1 and then c1 are in play.
				player_count--;
				begin_Play = false;
				play_isPlayeing = true;
			}
			break;
		case "player2_first":
			if (begin_Play) {
				c1 = (GameObject)Instantiate(computer_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation); 
				c1.transform.name = "c1";
				computer_count--;
				begin_Play = false;
				computer_isPlaying = true;
			}
			break;
		default:
			break;
		}


		// Player-first sequence. Each case covers two throws: while the computer's piece for that
		// step is null, it watches the player's piece and then spawns that computer piece;
		// otherwise it watches that computer piece and then spawns the player's next one.
		if (whoseTurn && IniteWho == "player1_first") {
			switch (player_count) {
				//show player2
				case 3:
					// c1 still being null means p1 is the piece in motion; once c1 exists, the
					// else branch watches c1 instead.
					if (c1 == null) {
						if (p1!=null)
						{
							
							// For example, a piece that stops at z 12 is at rest, so pos2 takes
							// its position. On the next frames pos1 equals pos2, and after 0.5
							// seconds of that, c1 spawns.
							pos1 = p1.transform.position;
							if (p1.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
							{
								pos2 = p1.transform.position;
							}
						}
						// Pieces beyond z 15.5 also end the throw, even if they are still moving.
						if (pos1 == pos2 || pos1.z > 15.5f) {
							play_isPlayeing = false;
							countTime += Time.deltaTime;
							if (countTime >= 0.5f) {							
								c1 = (GameObject)Instantiate(computer_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								c1.transform.name = "c1";
								computer_count--;
								whoseTurn = false;							 
								Camera_speed = 3.0f;
								countTime = 0.0f;
								computer_isPlaying = true;
							}
						}
						
						// A y below 5.1 counts as having left the lane. Such a piece gets a longer
						// 1.5 second wait before the next spawn.
						if (pos1.y < 5.1f) {
							play_isPlayeing = false;
							countTime += Time.deltaTime;
							if(countTime >=1.5f){ 
								c1 = (GameObject)Instantiate(computer_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								c1.transform.name = "c1";
								computer_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								computer_isPlaying = true;
							}
						}

					} else {
						if (c1!=null)
						{
							
							pos1 = c1.transform.position;
							if (c1.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
							{
								pos2 = c1.transform.position;
							}
						}
						
						// Mirror of the branch above: the end of c1's throw hands the turn to the
						// player's p2, and player_count drops to 2.
						if (pos1 == pos2 || pos1.z > 15.5f) {
							computer_isPlaying = false;
							countTime += Time.deltaTime;
							if (countTime >= 0.5f) {							
								p2 = (GameObject)Instantiate(player_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								p2.transform.name = "p2";
								player_count--;
								whoseTurn = false;							 
								Camera_speed = 3.0f;
								countTime = 0.0f;
								play_isPlayeing = true;
							}
						}
						
						if (pos1.y < 5.1f) {
							computer_isPlaying = false;
							countTime += Time.deltaTime;
							if(countTime >=1.5f){
								p2 = (GameObject)Instantiate(player_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								p2.transform.name = "p2";
								player_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								play_isPlayeing = true;
							}
						}

					}
					break;
					
				//show computer2
				case 2:
					// Case 2 watches p2 and then spawns c2, then watches c2 and then spawns p3,
					// which takes player_count to 1.
					if (c2 == null) {
						if (p2!=null)
						{							
							pos1 = p2.transform.position;
							if (p2.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
							{
								pos2 = p2.transform.position;
							}
						}
						if (pos1 == pos2 || pos1.z > 15.5f) {
							play_isPlayeing = false;
							countTime+=Time.deltaTime;
							if (countTime >=0.5f) {
								c2 = (GameObject)Instantiate(computer_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								c2.transform.name = "c2";
								computer_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								computer_isPlaying = true;
							}
						}

						if (pos1.y < 5.1f) {
							play_isPlayeing = false;
							countTime += Time.deltaTime;
							if(countTime >=1.5f){
								c2 = (GameObject)Instantiate(computer_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								c2.transform.name = "c2";
								computer_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								computer_isPlaying = true;
							}
						}

					} else if(c2!=null){
						if (c2!=null)
						{
							
							pos1 = c2.transform.position;
							if (c2.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
							{
								pos2 = c2.transform.position;
							}
						}
						
						if (pos1 == pos2 || pos1.z > 15.5f) {
							computer_isPlaying = false;
							countTime+=Time.deltaTime;
							if (countTime >=0.5f) {
								p3 = (GameObject)Instantiate(player_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								p3.transform.name = "p3";
								player_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								play_isPlayeing = true;
							}
						}
						
						if (pos1.y < 5.1f) {
							computer_isPlaying = false;
							countTime += Time.deltaTime;
							if(countTime >=1.5f){
								p3 = (GameObject)Instantiate(player_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								p3.transform.name = "p3";
								player_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								play_isPlayeing = true;
							}
						}
					}
					break;
				//show player3
				case 1:
					// Case 1 watches p3 and then spawns c3, then watches c3 and then spawns p4,
					// which takes player_count to 0.
					if (c3 == null) {
						
						if (p3 !=null)
						{
							
							pos1 = p3.transform.position;
							if (p3.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
							{
								pos2 = p3.transform.position;
							}
						}
						if (pos1 == pos2 || pos1.z > 15.5f) {
							
							play_isPlayeing = false;
							countTime+=Time.deltaTime;
							if (countTime >=0.5f) {
								c3 = (GameObject)Instantiate(computer_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								c3.transform.name = "c3";
								computer_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								computer_isPlaying = true;
							}
						}
						if (pos1.y < 5.1f) {
							play_isPlayeing = false;
							countTime += Time.deltaTime;
							if(countTime >=1.5f){

								c3 = (GameObject)Instantiate(computer_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								c3.transform.name = "c3";
								computer_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								computer_isPlaying = true;
							}
						}

					}  else {
						if (c3!=null)
						{
							
							pos1 = c3.transform.position;
							if (c3.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
							{
								pos2 = c3.transform.position;
							}
						}
						
						if (pos1 == pos2 || pos1.z > 15.5f) {
							
							computer_isPlaying = false;
							countTime += Time.deltaTime;
							if (countTime >= 0.5f) {
								p4 = (GameObject)Instantiate(player_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								p4.transform.name = "p4";
								player_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								play_isPlayeing = true;
							}
						}
						
						if (pos1.y < 5.1f) {
							computer_isPlaying = false;
							countTime += Time.deltaTime;
							if(countTime >=1.5f){
								p4 = (GameObject)Instantiate(player_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								p4.transform.name = "p4";
								player_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								play_isPlayeing = true;
							}
						}
					}
					break;
					
				//show computer4
				case 0:
					// Case 0 watches p4 and then spawns c4; once c4 exists, the else branch ends
					// the round.
					if (c4 == null) {
						if (p4 != null)
						{
							
							pos1 = p4.transform.position;
							if (p4.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
							{
								pos2 = p4.transform.position;
							}
						}
						if (pos1 == pos2 || pos1.z > 15.5f) {							
							play_isPlayeing = false;
							countTime += Time.deltaTime;
							if (countTime >= 0.5f) {
								c4 = (GameObject)Instantiate(computer_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								c4.transform.name = "c4";
								computer_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								computer_isPlaying = true;
							}
						}
						if (pos1.y < 5.1f) {
							play_isPlayeing = false;
							countTime += Time.deltaTime;
							if(countTime >=1.5f){
								c4 = (GameObject)Instantiate(computer_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
								c4.transform.name = "c4";
								computer_count--;
								whoseTurn = false;
								Camera_speed = 3.0f;
								countTime = 0.0f;
								computer_isPlaying = true;
							}
						}

					}  else {
						if (c4!=null)
						{
							
							pos1 = c4.transform.position;
							if (c4.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
							{
								pos2 = c4.transform.position;
							}
						}
						
						// There is no spawn here and countTime is not reset. Clearing whoseTurn
						// stops this block from running again, so TotalScore is called once.
						if (pos1 == pos2 || pos1.z > 15.5f) {
							countTime += Time.deltaTime;
							if (countTime >= 0.5f) {
								whoseTurn = false;
								Camera_speed = 3.0f;
								computer_isPlaying = false;
								TotalScore();
								Time_start = true;
							}
						}
						
						if (pos1.y < 5.1f) {
							countTime += Time.deltaTime;
							if(countTime >=1.5f){
								whoseTurn = false;
								Camera_speed = 3.0f;
								computer_isPlaying = false;
								TotalScore();
								Time_start = true;
							}
						}
					}
						
					break;
			}
		}



		
		// Computer-first sequence, driven by computer_count. Each case watches the computer's
		// piece until the matching player piece exists, then watches that player piece and spawns
		// the next computer piece.
		if (whoseTurn && IniteWho == "player2_first") {
			switch (computer_count) {
			//show player2
			case 3:
				// p1 still being null means c1 is in motion; ending it spawns p1 and takes
				// player_count to 3.
				if (p1 == null) {
					if (c1!=null)
					{
						
						pos1 = c1.transform.position;
						if (c1.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
						{
							pos2 = c1.transform.position;
						}
					}
					if (pos1 == pos2 || pos1.z > 15.5f) {
						computer_isPlaying = false;
						countTime += Time.deltaTime;
						if (countTime >= 0.5f) {							
							p1 = (GameObject)Instantiate(player_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							p1.transform.name = "p1";
							player_count--;
							whoseTurn = false;							 
							Camera_speed = 3.0f;
							countTime = 0.0f;
							play_isPlayeing = true;
						}
					}
					
					if (pos1.y < 5.1f) {
						computer_isPlaying = false;
						countTime += Time.deltaTime;
						if(countTime >=1.5f){ 
							p1 = (GameObject)Instantiate(player_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							p1.transform.name = "p1";
							player_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							play_isPlayeing = true;
						}
					}
					
				} else {
					if (p1!=null)
					{
						
						pos1 = p1.transform.position;
						if (p1.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
						{
							pos2 = p1.transform.position;
						}
					}
					
					if (pos1 == pos2 || pos1.z > 15.5f) {
						play_isPlayeing = false;
						countTime += Time.deltaTime;
						if (countTime >= 0.5f) {							
							c2 = (GameObject)Instantiate(computer_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							c2.transform.name = "c2";
							computer_count--;
							whoseTurn = false;							 
							Camera_speed = 3.0f;
							countTime = 0.0f;
							computer_isPlaying = true;
						}
					}
					
					if (pos1.y < 5.1f) {
						play_isPlayeing = false;
						countTime += Time.deltaTime;
						if(countTime >=1.5f){
							c2 = (GameObject)Instantiate(computer_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							c2.transform.name = "c2";
							computer_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							computer_isPlaying = true;
						}
					}
					
				}
				break;
				
				//show computer2
			case 2:
				// Case 2 watches c2 and then spawns p2, then watches p2 and then spawns c3, which
				// takes computer_count to 1.
				if (p2 == null) {
					if (c2!=null)
					{
						
						pos1 = c2.transform.position;
						if (c2.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
						{
							pos2 = c2.transform.position;
						}
					}
					if (pos1 == pos2 || pos1.z > 15.5f) {
						computer_isPlaying = false;
						countTime+=Time.deltaTime;
						if (countTime >=0.5f) {
							p2 = (GameObject)Instantiate(player_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							p2.transform.name = "p2";
							player_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							play_isPlayeing = true;
						}
					}
					
					if (pos1.y < 5.1f) {
						computer_isPlaying = false;
						countTime += Time.deltaTime;
						if(countTime >=1.5f){
							p2 = (GameObject)Instantiate(player_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							p2.transform.name = "p2";
							player_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							play_isPlayeing = true;
						}
					}
					
				} else if(p2!=null){
					if (p2!=null)
					{						
						pos1 = p2.transform.position;
						if (p2.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
						{
							pos2 = p2.transform.position;
						}
					}
					
					if (pos1 == pos2 || pos1.z > 15.5f) {
						play_isPlayeing = false;
						countTime+=Time.deltaTime;
						if (countTime >=0.5f) {
							c3 = (GameObject)Instantiate(computer_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							c3.transform.name = "c3";
							computer_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							computer_isPlaying = true;
						}
					}
					
					if (pos1.y < 5.1f) {
						play_isPlayeing = false;
						countTime += Time.deltaTime;
						if(countTime >=1.5f){
							c3 = (GameObject)Instantiate(computer_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							c3.transform.name = "c3";
							computer_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							computer_isPlaying = true;
						}
					}
				}
				break;
				//show player3
			case 1:
				// Case 1 watches c3 and then spawns p3, then watches p3 and then spawns c4, which
				// takes computer_count to 0.
				if (p3 == null) {
					
					if (c3 !=null)
					{
						
						pos1 = c3.transform.position;
						if (c3.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
						{
							pos2 = c3.transform.position;
						}
					}
					if (pos1 == pos2 || pos1.z > 15.5f) {
						
						computer_isPlaying = false;
						countTime+=Time.deltaTime;
						if (countTime >=0.5f) {
							p3 = (GameObject)Instantiate(player_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							p3.transform.name = "p3";
							player_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							play_isPlayeing = true;
						}
					}
					if (pos1.y < 5.1f) {
						computer_isPlaying = false;
						countTime += Time.deltaTime;
						if(countTime >=1.5f){
							
							p3 = (GameObject)Instantiate(player_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							p3.transform.name = "p3";
							player_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							play_isPlayeing = true;
						}
					}
					
				}  else {
					if (p3 !=null)
					{
						
						pos1 = p3.transform.position;
						if (p3.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
						{
							pos2 = p3.transform.position;
						}
					}
					
					if (pos1 == pos2 || pos1.z > 15.5f) {
						
						play_isPlayeing = false;
						countTime += Time.deltaTime;
						if (countTime >= 0.5f) {
							c4 = (GameObject)Instantiate(computer_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							c4.transform.name = "c4";
							computer_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							computer_isPlaying = true;
						}
					}
					
					if (pos1.y < 5.1f) {
						play_isPlayeing = false;
						countTime += Time.deltaTime;
						if(countTime >=1.5f){
							c4 = (GameObject)Instantiate(computer_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							c4.transform.name = "c4";
							computer_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							computer_isPlaying = true;
						}
					}
				}
				break;
				
				//show computer4
			case 0:
				// Case 0 watches c4 and then spawns p4; once p4 exists, the else branch below ends
				// the round.
				if (p4 == null) {
					if (c4!=null)
					{
						
						pos1 = c4.transform.position;
						if (c4.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
						{
							pos2 = c4.transform.position;
						}
					}
					if (pos1 == pos2 || pos1.z > 15.5f) {
						computer_isPlaying = false;
						countTime += Time.deltaTime;
						if (countTime >= 0.5f) {
							p4 = (GameObject)Instantiate(player_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							p4.transform.name = "p4";
							player_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							play_isPlayeing = true;
						}
					}
					if (pos1.y < 5.1f) {
						computer_isPlaying = false;
						countTime += Time.deltaTime;
						if(countTime >=1.5f){
							p4 = (GameObject)Instantiate(player_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
							p4.transform.name = "p4";
							player_count--;
							whoseTurn = false;
							Camera_speed = 3.0f;
							countTime = 0.0f;
							play_isPlayeing = true;
						}
					}
					
				}  else {
					if (p4!=null)
					{
						
						pos1 = p4.transform.position;
						if (p4.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
						{
							pos2 = p4.transform.position;
						}
					}
					
					// The player's p4 is the eighth and last piece in this order, so its end
					// triggers judging instead of another spawn.
					if (pos1 == pos2 || pos1.z > 15.5f) {
						countTime += Time.deltaTime;
						if (countTime >= 0.5f) {
							whoseTurn = false;						
							Camera_speed = 3.0f;
							play_isPlayeing = false;
							TotalScore();
							Time_start = true;
						}
					}

					if (pos1.y < 5.1f) {
						countTime += Time.deltaTime;
						if(countTime >=1.5f){
							whoseTurn = false;
							Camera_speed = 3.0f;
							play_isPlayeing = false;
							TotalScore();
							Time_start = true;
						}
					}
		
				}
				break;
			}
		}

		if(Time_start)
		{
			button_time++;
			// button_time keeps increasing past 10, so this block fires once per round until a
			// reload resets the counter.
			if(button_time == 10)
			{
				ButtonShow.instance.isShowWhoWin = true;
				// When either running total reaches 15, is_morethan15 is set true instead. In both
				// cases the winner is decided from the round scores alone; a tie plays the lose
				// clip.
				if(Score.Player_Score < 15 && Score.Computer_Score < 15){
					ButtonShow.instance.is_morethan15 = false;
					if(Score.current_score_Computer_Score > Score.current_score_Player1_score){
						ButtonShow.instance.is_computerwin = true;
						AudioController.instance.playClip(AudioName.win);
					}else if(Score.current_score_Player1_score > Score.current_score_Computer_Score){
						ButtonShow.instance.is_player1win = true;
						AudioController.instance.playClip(AudioName.win);
					}else if(Score.current_score_Player1_score == Score.current_score_Computer_Score){
						ButtonShow.instance.is_nobodywin = true;
						AudioController.instance.playClip(AudioName.lose);
					}
				}else{
					ButtonShow.instance.is_morethan15 = true;
					if(Score.current_score_Computer_Score > Score.current_score_Player1_score){
						ButtonShow.instance.is_computerwin = true;
						AudioController.instance.playClip(AudioName.win);
					}else if(Score.current_score_Player1_score > Score.current_score_Computer_Score){
						ButtonShow.instance.is_player1win = true;
						AudioController.instance.playClip(AudioName.win);
					}else{
						ButtonShow.instance.is_nobodywin = true;
						AudioController.instance.playClip(AudioName.lose);
					}
				}
			}
		}
		
		// Ignored once the result is shown. For example, the first press makes the count 1 and
		// opens the pause panel with a banner ad, and the second press makes it 2 and closes both.
		if(Input.GetKeyDown ("escape") ){
			if(!ButtonShow.instance.isShowWhoWin){
				Escape_count++;
				if(Escape_count % 2 !=0){
					ButtonShow.instance.showPause();
					Advertisement_Script.internalShowAdmob();
				}else{
					ButtonShow.instance.hidePause();
					Advertisement_Script.internalHideAdmob();
				}
			}
		}

		//强制相机到摄像机视野范围内
		if(whoseTurn && pos1.y >= 5.1f)
			Camera.main.transform.position= new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y,followTarget.transform.position.z - 5.5f);

	}
	
	/// <summary>
	/// While no throw is in progress, the camera is snapped to Camera_first every physics step.
	/// During a throw, Update instead sets the camera's z to 5.5 behind followTarget, as long as
	/// pos1.y is at least 5.1.
	/// </summary>
	void FixedUpdate(){
		if (!whoseTurn) {
			Camera.main.transform.position = Camera_first.transform.position;
		}
	}
	
	void Camera_Move(string pp){
		GameObject _gameobject = null;
		if(_gameobject!=null){
			Camera.main.transform.localPosition = new Vector3 (Camera.main.transform.localPosition.x, Camera.main.transform.localPosition.y, _gameobject.transform.localPosition.z - 5.5f);
		}else{
			_gameobject = GameObject.Find(pp);
		}
	}
	
	
	/// <summary>
	/// Collects the pieces and finds the furthest one along local z. It then flags, through
	/// Judge_ok, each piece of the leading side that lies beyond the other side's furthest piece,
	/// and flags that opposing piece as well if it exactly ties the leader.
	/// </summary>
	void TotalScore(){
		GameObject[] collisiongameobjects = GameObject.FindGameObjectsWithTag("Player");
		
		
		System.Collections.ArrayList arraylist = new System.Collections.ArrayList();
		foreach (GameObject obj in collisiongameobjects)
		{
			// Only objects carrying one of the two collision components are judged; other
			// Player-tagged objects are ignored.
			if (obj.GetComponent<Player_CollisionScript>() != null || obj.GetComponent<CollisionScript>() != null)
			{
				arraylist.Add(obj);          
			}
		}
		if (arraylist.Count != 0)
		{
			
			
			
			
			//init variable
			float furthestZ= 7.83f;
			// The first collected piece stays the leader unless some piece's z exceeds the 7.83
			// start value, so a round with no piece past 7.83 is judged as if that first piece
			// led.
			GameObject whoIsFurthest = arraylist[0] as GameObject;
			whoisFurthersst = whoIsFurthest;
			//find the furthest object
			foreach (GameObject obj in arraylist)                    
			{
				// A strict > keeps the earlier piece when two have equal z, so list order breaks
				// ties.
				if (obj.transform.localPosition.z>furthestZ)
				{
					
					furthestZ = obj.transform.localPosition.z;
					
					whoIsFurthest = obj;
					
				}
			}
			
			
			// Clone names are exactly p1 to p4 or c1 to c4, so Contains("p") identifies the
			// player's pieces.
			if (whoIsFurthest.gameObject.transform.name.Contains("p")) {
				
				//init variable
				float opponentZ= 0.0f;
				// This stays null if no computer piece has z above 0, and the tie check below is
				// then skipped.
				GameObject whoIsFurthest2 = null;
				//find the furthest object
				for(int i =0;i<arraylist.Count;i++)                    
				{
					
					GameObject obj = arraylist[i] as GameObject;
					// The opponent search also starts from 0, so computer pieces at or below z 0
					// never count.
					if (obj.transform.name.Contains("c")) {
						if (obj.transform.localPosition.z>opponentZ)
						{
							
							opponentZ = obj.transform.localPosition.z;
							
							whoIsFurthest2 = obj;
							opponentWhoisFurthersst = obj;
							opponentPos = opponentZ;
							
						}
					}
					
				}
				
				
				for(int i =0;i<arraylist.Count;i++)                    
				{
					
					GameObject obj = arraylist[i] as GameObject;
					if (obj.transform.name.Contains("p")) {						
						if (obj.transform.localPosition.z>opponentZ)
						{							
							// Player pieces carry CollisionScript. For example, with player pieces
							// at z 12 and 10 and the computer's best at 11, only the piece at 12
							// is flagged.
							obj.GetComponent<CollisionScript>().Judge_ok = true;
						}
					}
					
				}
				
				// An exact float tie between the best computer piece and the leading piece flags
				// the computer piece as well, through its Player_CollisionScript.
				if (whoIsFurthest2!=null) {
					if (opponentZ == whoIsFurthest.transform.localPosition.z) {
						whoIsFurthest2.transform.GetComponent<Player_CollisionScript>().Judge_ok = true;
					}
				}
				
			} else if(whoIsFurthest.gameObject.transform.name.Contains("c") && whoIsFurthest != null) { 
				
				//init variable
				float opponentZ= 0.0f;
				GameObject whoIsFurthest2 = null;
				//find the furthest object
				for(int i =0;i<arraylist.Count;i++)                    
				{
					
					GameObject obj = arraylist[i] as GameObject;
					// Mirror search when a computer piece leads: it finds the furthest player
					// piece.
					if (obj.transform.name.Contains("p")) {
						if (obj.transform.localPosition.z>opponentZ)
						{
							
							opponentZ = obj.transform.localPosition.z;
							
							whoIsFurthest2 = obj;
							opponentWhoisFurthersst = obj;
							opponentPos = opponentZ;
						}
					}
					
				}
				
				for(int i =0;i<arraylist.Count;i++)                    
				{
					
					GameObject obj = arraylist[i] as GameObject;
					if (obj.transform.name.Contains("c")) {
						
						// Here >= is used, so a computer piece level with the best player piece is
						// also flagged; the player branch above uses a strict >.
						if (obj.transform.localPosition.z >= opponentZ)
						{							
							obj.GetComponent<Player_CollisionScript>().Judge_ok = true;
						}
					}
					
				}
				
				if (whoIsFurthest2!=null) {
					if (opponentZ == whoIsFurthest.transform.localPosition.z) {
						// Player pieces carry CollisionScript, so the tying player piece is
						// flagged through that component.
						whoIsFurthest2.transform.GetComponent<CollisionScript>().Judge_ok= true;
					}
				}
				
			}
		}
	}
	/// <summary>
	/// Losing focus opens the pause panel unless the result is already shown. Regaining focus does
	/// nothing here.
	/// </summary>
	void OnApplicationFocus(bool focus){
		if(!ButtonShow.instance.isShowWhoWin){
			if(!focus){
				ButtonShow.instance.showPause();
			}
		}
	}
}
