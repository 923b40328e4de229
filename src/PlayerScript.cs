/*
 * Touch-driven launcher: while ButtonShow.ShowOrNot is false, Update steps a state machine from
 * Prepare through ThrowBall and FickBall to Running. Prepare drags the object along a fixed lane,
 * or starts a swipe when the touch lands more than 0.2 ahead of it; ThrowBall waits for release
 * and checks the upward distance; FickBall turns distance and duration into a force. After a
 * launch it hands the turn, its name and itself as follow target to GolbalScript and stays in
 * Running, which nothing in this class leaves. Rigidbody drag comes from the stored friction
 * preference.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {
	
	
	Vector2 fingerStartPosition = Vector2.zero;
	Vector2 fingerEndPosition = Vector2.zero;
	/// <summary>
	/// Milliseconds from Environment.TickCount at touch-down and at release; their difference is
	/// the swipe time.
	/// </summary>
	int startTimeTic;
	int fingerEndTimeTic;
	float fingerMaxPosition;
	float fingerMinPosition;

	private float  screenHeight;
	private float screenHeightScale;
	private float  screenWidth;
	private float screenWidthScale;
	private const float MAX_BALL_FORWARD_FORCE =16f;
	private const float MIN_BALL_FORWARD_FORCE =10f;
	private const float MAX_BALL_HORIZONTAL_FORCE =6f;
	private const int Game_State_Prepare =1;
	private const int Game_State_ThrowBall =2;
	private const int Game_State_FickBall =3;
	private const int Game_State_Running =4;
	/// <summary>
	/// Current step of the state machine; Start sets it to Prepare.
	/// </summary>
	private int gamestate;

	private float temXforce;//检测用
	private float temZforce;//检测用

	
	private GameObject flag_RotateObj;
	private float xra;//横轴比率
	private float zra;//纵轴比率
	private float multiple;//检测与调试用（倍数）


	// Use this for initialization
	void Start () {
		Input.multiTouchEnabled = false;
		
		// First run has no stored friction (default -1): drag is set to 0.03 and 0.5 is stored,
		// which later runs turn into the same 0.03 (0.06 × 0.5).
		if (PlayerPrefs.GetFloat ("friction", -1) == -1) {
			transform.GetComponent<Rigidbody> ().drag = .03f;
			PlayerPrefs.SetFloat("friction",0.5f);
		} else {
			transform.GetComponent<Rigidbody> ().drag =.06f*PlayerPrefs.GetFloat ("friction", -1);
		}
		
		gamestate = Game_State_Prepare;
		// Ratios of the display resolution to the standard size; the height ratio scales the
		// 15-pixel swipe threshold and the beishu value.
		screenHeight=Screen.currentResolution.height;
		screenHeightScale=screenHeight/GlobalDefine.STANDARD_SCREEN_HEIGHT;
		screenWidth=Screen.currentResolution.width;
		screenWidthScale=screenWidth/GlobalDefine.STANDARD_SCREEN_WIDTH;

		flag_RotateObj=GameObject.Find("flagRotate");
	}
	
	// Update is called once per frame
	void Update () {
		if (!ButtonShow.ShowOrNot) {
			switch (gamestate) {
			case Game_State_Prepare:
				if (Input.touchCount > 0) {
					onGamePrepare ();
				}
				break;
			case Game_State_ThrowBall:
				if (Input.touchCount > 0) {
					ThrowBall ();
				}else{
					// The touch vanished before ThrowBall saw it end, so the swipe is dropped.
					gamestate=Game_State_Prepare;
				}
				break;
			case Game_State_FickBall:
				// A swipe lasting 2000 ms or more, or one MoveBall rejects, returns to Prepare
				// with no launch.
				if (fingerEndTimeTic - startTimeTic < 2000
					&& MoveBall (fingerStartPosition, fingerEndPosition)) {
					GolbalScript.instance.whoseTurn=true;
					GolbalScript.pp=transform.name;
					GolbalScript.followTarget=transform.gameObject;
					AudioController.instance.playClip(AudioName.huadong);
					gamestate = Game_State_Running;
				} else {
					gamestate = Game_State_Prepare;
				}
				break;
			case Game_State_Running:
				
				break;
			default:
				break;
			}
		}
		
	}
	
	
	/// <summary>
	/// Raycasts the touch: a hit more than 0.2 ahead of the object starts a swipe, otherwise the
	/// object jumps to the hit's x. Either way x is then clamped to ±0.75 and z pinned at -3.5.
	/// </summary>
	void onGamePrepare () {			//移动炸弹
		Touch finger = Input.GetTouch (0);
		Vector2 fingerPosition = finger.position;//获取手指位置	

		Ray ray = Camera.main.ScreenPointToRay (finger.position);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit)) {			
			if (hit.point.z - transform.localPosition.z > 0.2f) {					
				
                fingerMinPosition = fingerMaxPosition = fingerStartPosition.x = fingerPosition.x;
                fingerStartPosition.y = fingerPosition.y;
                startTimeTic = System.Environment.TickCount;
                gamestate = Game_State_ThrowBall;
			} else {					//否则运动到hit位置
				transform.localPosition = new Vector3 (hit.point.x, transform.localPosition.y, -3.5f);
			}
			if(transform.localPosition.x>=0.75f){
				transform.localPosition=new Vector3(0.75f,transform.localPosition.y,-3.5f);
			}else if(transform.localPosition.x<=-0.75f){
				transform.localPosition=new Vector3(-0.75f,transform.localPosition.y,-3.5f);
			}else{		//设置不超出边界部分
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y, -3.5f);
			}
		}
	}
	
	/// <summary>
	/// Follows the touch until it ends or is cancelled; only an upward rise above 15 ×
	/// screenHeightScale pixels counts, e.g. 30 px on a display twice the standard height.
	/// </summary>
	void ThrowBall () {
		Touch finger = Input.GetTouch (0);
		Vector2 fingerPosition = finger.position;
		
		if (fingerPosition.x < fingerMinPosition) {
			fingerMinPosition = fingerPosition.x;
		}
		if (fingerPosition.x > fingerMaxPosition) {
			fingerMaxPosition = fingerPosition.x;
		}
		
		if (finger.phase == TouchPhase.Ended || finger.phase == TouchPhase.Canceled) {

			// Stored on GolbalScript whether or not the swipe counts.
			GolbalScript.beishu=(fingerPosition.y-fingerStartPosition.y)/screenHeightScale;
            if (fingerPosition.y - fingerStartPosition.y > 15*screenHeightScale) {
                fingerEndPosition.x = fingerPosition.x;
                fingerEndPosition.y = fingerPosition.y;
                fingerEndTimeTic = System.Environment.TickCount;
                gamestate = Game_State_FickBall;
            } else {
                gamestate = Game_State_Prepare;
            }
		}		
	}
	/// <summary>
	/// Moves the炸弹.
	/// </summary>
	/// <returns><c>true</c>, if ball was moved, <c>false</c> otherwise.</returns>
	/// <param name="start">Start.</param>
	/// <param name="end">End.</param>
	bool MoveBall(Vector2 start, Vector2 end) {			//给炸弹一个力
		// Time is measured from touch-down to release. The 30 ms floor stops very quick
		// swipes from producing huge ratios.
		int time = fingerEndTimeTic - startTimeTic;		//获取时间
		if (time < 30) {
			time = 30;
		}
		float distanceOnZ = end.y - start.y;				//计算移动距离
		if (distanceOnZ < 0) {
			return false;
		}

		float xforce = adjustXforce (start, end, time);		//计算力
		float zforce = adjustZforce(distanceOnZ,time);

		// Compares the window size, not the display resolution used in Start, with the standard
		// size.
		if (Screen.width != GlobalDefine.STANDARD_SCREEN_WIDTH || Screen.height != GlobalDefine.STANDARD_SCREEN_HEIGHT) {		//如果窗口不是标准大小，调整力大小
			xforce *= GlobalDefine.SCREEN_SCALE_WIDTH_REC;//修正
			zforce *= GlobalDefine.SCREEN_SCALE_HEIGHT_REC;
		}

		transform.GetComponent<Rigidbody> ().AddForce (xforce,0, zforce);		//施加力
		return true;
	}
	/// <summary>
	/// Adjusts the xforce.
	/// </summary>
	/// <returns>X轴力.</returns>
	/// <param name="start">Start.</param>
	/// <param name="end">End.</param>
	/// <param name="time">Time.</param>
	float adjustXforce (Vector2 start, Vector2 end, float time) {		
		// Example: 100 px right in 200 ms gives 100 × 0.6 / 200 = 0.3, so xforce 1.8; the ±0.5
		// clamp caps sideways force at ±3.
		float xratio = (end.x - start.x) * .6f / time;
		if (xratio <= -.5f) {
			xratio = -.5f;
		} 
		if (xratio >= .5f) {
			xratio = .5f;
		}

		xra=xratio;			//计算横轴比率

		float xforce = xratio * 6f;
		GolbalScript.xforce = xforce;
		GolbalScript.xratio=xratio;
		return xforce;
	}
	/// <summary>
	/// Adjusts the zforce.
	/// </summary>
	/// <returns>Z轴力.</returns>
	/// <param name="distance">Distance.</param>
	/// <param name="time">Time.</param>
	float adjustZforce (float distance, float time) {
		// Example: 300 px up in 150 ms gives ratio 2 and force 2 × 6 + 10 = 22; the 0–3 clamp
		// keeps force between 10 and 28.
		float zratio = distance / time ;
		if (zratio <= 0) {
			zratio = 0;
		}
		if (zratio >= 3) {
			zratio = 3;
		}
		zra=zratio;		//计算纵轴比率

		float zforce = zratio * 6f + MIN_BALL_FORWARD_FORCE;
		GolbalScript.zforce = zforce;
		GolbalScript.zratio=zratio;
		return zforce;
	}
}
