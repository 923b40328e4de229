/*
 * Flick launcher sharing PlayerScript's state switch, but in Prepare it runs checkInput, which
 * calls flickBall to launch. A touch-down arms a flick if 0.1 s have passed since the last one; a
 * touch landing near the object drags it along the lane; the flick fires once the finger rises
 * past a seventh of the screen height or lifts. flickBall maps swipe distance over Time.time into
 * banded, clamped forces, hands the turn, its name and itself as follow target to GolbalScript and
 * switches to Running. Flick length and cooldown time are static and shared by every instance.
 */
using UnityEngine;
public class Player_ControllerScript : MonoBehaviour {

	/// <summary>
	/// Public statics, so every instance shares them and other scripts can change them; final
	/// forces are clamped to 170–290 on Z and ±30 on X.
	/// </summary>
	public static float PRESS_X_SENSIVITY = .15f;
	public static float PRESS_Z_SENSIVITY = .45f;
	public static float MIN_PRESS_FORCE_Z = 170f;
	public static float MAX_PRESS_FORCE_Z = 290f;
	public static float MIN_PRESS_FORCE_X = -30f;
	public static float MAX_PRESS_FORCE_X = 30f;
	/// <summary>
	/// Set by a touch-down outside the cooldown; a flick is evaluated only while it is true.
	/// </summary>
	private bool startFlag = false;
	private float startTime;
	private float endTime;
	private Vector2 startPoint;
	private Vector2 endPoint;
	
	/// <summary>
	/// Minimum press duration in seconds, checked only on screens narrower than 300 px.
	/// </summary>
	private static float FLICK_DELTA_TIME=0.03f;
	/// <summary>
	/// Computed in Start with integer division, so a height of 800 gives 114 px.
	/// </summary>
	private static float FLICK_DELTA_LENGTH;
	/// <summary>
	/// Static, so the 0.1 s cooldown after a flick applies to all instances.
	/// </summary>
	private static float flickEndTime=0;
	private static float DELTA_END_TIME=0.1f;



	/// <summary>
	/// Called from Start; stamping flickEndTime also blocks touch-downs for the first 0.1 s.
	/// </summary>
	private void initGame(){
		startFlag = false;
		flickEndTime=Time.time;
	}

	private void checkInput(){
		// A touch-down within DELTA_END_TIME of the last flick is ignored and does not arm.
		if (Input.GetTouch(0).phase == TouchPhase.Began) {
			if(Time.time-flickEndTime>DELTA_END_TIME){
				startFlag = true;
				startPoint = Input.GetTouch(0).position;
				startTime = Time.time;
			}
		} else {
			if(startFlag){
				// Fires early once the rise passes FLICK_DELTA_LENGTH, or on release at any
				// distance; flickBall then decides whether it is strong enough.
				if(Input.GetTouch(0).position.y-startPoint.y>FLICK_DELTA_LENGTH||Input.GetTouch(0).phase==TouchPhase.Ended||Input.GetTouch(0).phase==TouchPhase.Canceled){
					// On narrow screens a flick shorter than 0.03 s is dropped and needs a new
					// touch-down to re-arm.
					if(Screen.width<300){
						if(Time.time-startTime>FLICK_DELTA_TIME){
							flickBall();
						}else{
							startFlag=false;
						}
					}else{
						flickBall();
					}
					
				}
			}
		}
		// This runs every frame, even after arming. A finger within 0.2 units of the puck moves it
		// and restarts startPoint and startTime, so the flick is measured from where the finger
		// left the puck.
		Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit)) {			
			if (hit.point.z - transform.localPosition.z <= 0.2f) {
				
				transform.localPosition = new Vector3 (hit.point.x, transform.localPosition.y, -3.5f);
				startPoint = Input.GetTouch(0).position;
				startTime = Time.time;
			}
			
			// Same lane clamp as the other paths: x within ±0.75, z pinned at -3.5.
			if(transform.localPosition.x>=0.75f){
				transform.localPosition=new Vector3(0.75f,transform.localPosition.y,-3.5f);
			}else if(transform.localPosition.x<=-0.75f){
				transform.localPosition=new Vector3(-0.75f,transform.localPosition.y,-3.5f);
			}else{
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y, -3.5f);
			}
		}
		
		
	}
	
	private void flickBall(){
		endPoint=Input.GetTouch(0).position;
		endTime=Time.time;
		float deltaTime = endTime - startTime;
		float deltaPressX = endPoint.x - startPoint.x;
		float deltaPressZ = endPoint.y - startPoint.y;
		
		// Screens up to 400 px wide damp the swipe to 70% vertically and 60% horizontally.
		if(Screen.width<=400){
			deltaPressZ *= .7f;
			deltaPressX*=.6f;
		}
		
		// Needs a rise over 10 px after damping; otherwise nothing happens and startFlag stays
		// set, so a later frame can try again.
		if (gamestate == Game_State_Prepare&&deltaPressZ>10) {
			// Example: 200 px up in 0.25 s gives 200 × 0.45 / 0.25 = 360 before screen scaling.
			float pressForceX = deltaPressX * PRESS_X_SENSIVITY / deltaTime;
			float pressForceZ = deltaPressZ * PRESS_Z_SENSIVITY / deltaTime;
			pressForceX*=GlobalDefine.SCREEN_SCALE_WIDTH_REC ;
			pressForceZ*=GlobalDefine.SCREEN_SCALE_HEIGHT_REC;
			flickEndTime=Time.time;
			startFlag = false;
			// Sideways force is cut to a fifth before its ±30 clamp.
			pressForceX*=.2f;
            // Maps raw Z force into 170–290: 300 or less gives 170, each 200-wide band from 300
            // adds up to 40 (600 → 170 + 40 + 20 = 230), and 900 or more gives 290.
            if(pressForceZ>=900){
				pressForceZ=MAX_PRESS_FORCE_Z;
			}else if(pressForceZ>=700&&pressForceZ<900){
				pressForceZ=MIN_PRESS_FORCE_Z+80+(pressForceZ-700)*40/200;
			}else if(pressForceZ>=500&&pressForceZ<700){
				pressForceZ=MIN_PRESS_FORCE_Z+40+(pressForceZ-500)*40/200;
			}else if(pressForceZ>=300&&pressForceZ<500){
				pressForceZ=MIN_PRESS_FORCE_Z+(pressForceZ-300)*40/200;
			}else if(pressForceZ<=300){
				pressForceZ=MIN_PRESS_FORCE_Z;
			}
			if (pressForceX > MAX_PRESS_FORCE_X) {
				pressForceX = MAX_PRESS_FORCE_X;
			}
			if (pressForceX < MIN_PRESS_FORCE_X) {
				pressForceX = MIN_PRESS_FORCE_X;
			}
			if (pressForceZ > MAX_PRESS_FORCE_Z) {
				pressForceZ = MAX_PRESS_FORCE_Z;
			}
			if (pressForceZ < MIN_PRESS_FORCE_Z) {
				pressForceZ = MIN_PRESS_FORCE_Z;
			}


			
			
			// Both forces are divided by Time.timeScale, so a timeScale of 0.5 doubles them.
			transform.GetComponent<Rigidbody>().AddForce(pressForceX/Time.timeScale,0,pressForceZ/Time.timeScale);
			
			// Raises the angular velocity cap to 15 so the object can spin faster after the flick.
			transform.GetComponent<Rigidbody>().maxAngularVelocity=15f;
			
			
			// Publishes the forces and hands the turn, its name and itself as follow target to
			// GolbalScript.
			GolbalScript.xforce = pressForceX;
			GolbalScript.zforce = pressForceZ;
			GolbalScript.instance.whoseTurn = true;
			GolbalScript.pp =transform.name;
			GolbalScript.followTarget = transform.gameObject;
			AudioController.instance.playClip (AudioName.huadong);
			// Running has no handler, so this object takes no more input.
			gamestate = Game_State_Running;
		}
	}
	
	
	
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
	private int gamestate;

	private float temXforce;//检测用
	private float temZforce;//检测用
	
	private GameObject flag_RotateObj;
	private float xra;//横轴比率
	private float zra;//纵轴比率
	private float multiple;//检测与调试用（倍数）
	private float testBeishu;//检测与调试用（倍数）
	Vector2 fingerStartPosition = Vector2.zero;
	Vector2 fingerEndPosition = Vector2.zero;
	int startTimeTic;
	int fingerEndTimeTic;
	float fingerMaxPosition;
	float fingerMinPosition;
	
	
	// Use this for initialization
	void Start () {
		Input.multiTouchEnabled = false;
		
		// First run has no stored friction: drag becomes 0.03 and 0.5 is stored, which later runs
		// turn into the same 0.03.
		if (PlayerPrefs.GetFloat ("friction", -1) == -1) {
			transform.GetComponent<Rigidbody> ().drag = .03f;
			PlayerPrefs.SetFloat("friction",0.5f);
		} else {
			transform.GetComponent<Rigidbody> ().drag =.06f*PlayerPrefs.GetFloat ("friction", -1);
		}
		
		gamestate = Game_State_Prepare;
		screenHeight=Screen.currentResolution.height;
		screenHeightScale=screenHeight/GlobalDefine.STANDARD_SCREEN_HEIGHT;
		screenWidth=Screen.currentResolution.width;
		screenWidthScale=screenWidth/GlobalDefine.STANDARD_SCREEN_WIDTH;
		flag_RotateObj=GameObject.Find("flagRotate");
		// Static, so the instance that starts last sets the flick length for all.
		FLICK_DELTA_LENGTH=Screen.height/7;
		initGame ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!ButtonShow.ShowOrNot) {
			switch (gamestate) {
			// Prepare runs only checkInput here, which launches directly through flickBall.
			case Game_State_Prepare:
				if (Input.touchCount > 0) {
					checkInput ();
				}
				break;
			case Game_State_ThrowBall:
				if (Input.touchCount > 0) {
					ThrowBall ();
				}else{
					gamestate=Game_State_Prepare;
				}
				break;
			case Game_State_FickBall:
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
			}else{
				transform.localPosition = new Vector3 (transform.localPosition.x, transform.localPosition.y, -3.5f);
			}
		}
	}
	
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
			//当手指向Z轴运动大于15像素时
			GolbalScript.beishu=(fingerPosition.y-fingerStartPosition.y)/screenHeightScale;
			testBeishu=(fingerPosition.y-fingerStartPosition.y)/screenHeightScale;
			// Only an upward rise above 15 × screenHeightScale pixels moves on to FickBall.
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
	bool MoveBall (Vector2 start, Vector2 end) {			//给炸弹一个力
		// Time runs from touch-down to now rather than to fingerEndTimeTic.
		int time = System.Environment.TickCount - startTimeTic;		//获取时间
		if (time < 30) {
			time = 30;
		}
		float distanceOnZ = end.y - start.y;				//计算移动距离
		if (distanceOnZ < 0) {
			return false;
		}
		
		float xforce = adjustXforce (start, end, time);		//计算力
		float zforce = adjustZforce (distanceOnZ,time);
		
		transform.GetComponent<Rigidbody> ().AddForce (xforce,0, zforce);		//施加力
		return true;
	}
	float adjustXforce (Vector2 start, Vector2 end, float time) {		
		//计算X轴力
		float xratio = (end.x - start.x) * .6f*GlobalDefine.SCREEN_SCALE_WIDTH / time;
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
	float adjustZforce (float distance, float time) {
		//计算Z轴力
		float zratio = distance *1.2f*GlobalDefine.SCREEN_SCALE_HEIGHT/ time ;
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
