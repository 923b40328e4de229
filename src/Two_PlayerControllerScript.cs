/*
 * Launches a puck from a one-finger touch. Update does nothing while Two_ButtonShow.ShowOrNot is
 * true, and otherwise dispatches on gamestate. In Prepare, checkInput lets the finger slide the
 * puck along x while it touches near it, and it calls flickBall once the finger rises far enough
 * or lifts. flickBall turns swipe speed into a clamped force, writes the force, turn and follow
 * target to Two_GolbalScript, and sets Running. The ThrowBall and FickBall cases run the
 * recorded-swipe path of onGamePrepare, ThrowBall and MoveBall whenever gamestate holds those
 * values.
 */
using UnityEngine;

public class Two_PlayerControllerScript : MonoBehaviour
{
    /// <summary>
    /// States for the Update switch; gamestate starts at Prepare, and Start sets it there again.
    /// </summary>
    private const int Game_State_Prepare = 1;
    private const int Game_State_ThrowBall = 2;
    private const int Game_State_FickBall = 3;
    private const int Game_State_Running = 4;

    private const float MAX_BALL_FORWARD_FORCE = 16;
    /// <summary>
    /// Read twice: as the smallest scaled upward swipe, in pixels, that flickBall accepts, and as
    /// the base forward force that adjustZforce adds.
    /// </summary>
    private const float MIN_BALL_FORWARD_FORCE = 10;
    private const float MAX_BALL_HORIZONTAL_FORCE = 6;

    /// <summary>
    /// Public statics shared by every instance; flickBall multiplies swipe pixels per second by
    /// these sensitivities.
    /// </summary>
    public static float PRESS_X_SENSIVITY = 0.15f;
    public static float PRESS_Z_SENSIVITY = 0.45f;
    /// <summary>
    /// Bounds on flickBall's output: forward force from 170 to 290, sideways force from -30 to 30.
    /// </summary>
    public static float MIN_PRESS_FORCE_Z = 170f;
    public static float MAX_PRESS_FORCE_Z = 290f;
    public static float MIN_PRESS_FORCE_X = -30f;
    public static float MAX_PRESS_FORCE_X = 30f;

    /// <summary>
    /// On screens under 300 pixels wide, a flick lasting 0.03 s or less is dropped.
    /// </summary>
    private static float FLICK_DELTA_TIME = 0.03f;
    /// <summary>
    /// Computed in Start with integer division: a 1280-pixel-high screen gives 182. An upward drag
    /// longer than this launches without waiting for release.
    /// </summary>
    private static float FLICK_DELTA_LENGTH;
    /// <summary>
    /// Static, so a launch from any instance makes checkInput on every instance ignore touches that
    /// begin within DELTA_END_TIME (0.1 s).
    /// </summary>
    private static float flickEndTime = 0f;
    private static float DELTA_END_TIME = 0.1f;

    /// <summary>
    /// Cleared by initGame, by a launch, and by a too-short flick on a narrow screen.
    /// </summary>
    private bool startFlag = false;              //是否按下按键
    /// <summary>
    /// checkInput resets startPoint and startTime on every frame the touch lands near the puck, so
    /// a flick is measured from the last such frame.
    /// </summary>
    private float startTime, endTime;
    private Vector2 startPoint, endPoint;

    /// <summary>
    /// Recorded-swipe path: onGamePrepare stores the press, ThrowBall stores the release, and
    /// MoveBall reads both.
    /// </summary>
    private Vector2 fingerStartPosition = Vector2.zero;
    private Vector2 fingerEndPosition = Vector2.zero;
    /// <summary>
    /// Milliseconds from System.Environment.TickCount.
    /// </summary>
    private int startTimeTic;
    private int fingerEndTimeTic;
    private float fingerMaxPosition;
    private float fingerMinPosition;
    private float screenHeight;
    /// <summary>
    /// Display height divided by GlobalDefine.STANDARD_SCREEN_HEIGHT; ThrowBall uses it to convert
    /// swipe distances between screen and standard pixels.
    /// </summary>
    private float screenHeightScale;
    private float screenWidth;
    private float screenWidthScale;
    private int gamestate = Game_State_Prepare;

    private float temXforce;
    private float temZforce;
	private GameObject flag_RotateObj;
    float xra = 0.0f;
    float zra = 0.0f;
    float multiple = 0.0f;

    float testBeishu = 0.0f;
    /// <summary>
    /// Stamping flickEndTime here means touches that begin within 0.1 s of Start are ignored.
    /// </summary>
    private void initGame() {
        startFlag = false;
            flickEndTime = Time.time;
    }
    
    /// <summary>
    /// Called in each Prepare frame that has at least one touch. A Began touch arms startFlag, a
    /// later frame fires flickBall, and the raycast then moves the puck under the finger.
    /// </summary>
    private void checkInput() {
		if(Input.GetTouch(0).phase == TouchPhase.Began) {
			// A touch that begins within 0.1 s of the last launch is not armed.
			if(Time.time - flickEndTime> DELTA_END_TIME) {
              startFlag = true;
                startPoint = Input.GetTouch(0).position;
                startTime = Time.time;
			}

        }else if(startFlag && (Input.GetTouch(0).position.y-startPoint.y>FLICK_DELTA_LENGTH || 
			(Input.GetTouch(0).phase == TouchPhase.Ended||Input.GetTouch(0).phase == TouchPhase.Canceled))) {
				// Reached once the touch is armed and the finger has risen more than
				// FLICK_DELTA_LENGTH pixels above startPoint, or the touch has ended or been
				// canceled. On narrow screens, a flick of 0.03 s or less disarms startFlag, so
				// nothing fires until a new touch begins.
				if(Screen.width < 300) {
					if(Time.time-startTime>FLICK_DELTA_TIME) {
						flickBall();
                        
					}else {
						startFlag = false;
					}
				}else {
					flickBall();
				}
        }
		
		// Runs every frame, after any flick in the same frame.
		Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);
		
		RaycastHit hit;
		if ( Physics.Raycast(ray,out hit)) {
			// A hit at most 0.2 units beyond the puck in z drags the puck: x follows the hit, z is
			// pinned to -3.5, and the flick's start point and time are re-stamped.
			if(hit.point.z - transform.localPosition.z <= 0.2f){
		    	transform.localPosition = new Vector3(hit.point.x,transform.localPosition.y,-3.5f);
				startPoint = Input.GetTouch(0).position;
                startTime = Time.time;
			}
			// Clamps x to [-0.75, 0.75] and pins z at -3.5; a hit at x = 1.0 leaves the puck at
			// 0.75.
			if (transform.localPosition.x >= 0.75f) {
				transform.localPosition = new Vector3(0.75f, transform.localPosition.y, -3.5f);
			}
			else if (transform.localPosition.x <= -0.75f) {
				transform.localPosition = new Vector3(-0.75f, transform.localPosition.y, -3.5f);
			}
			else {
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -3.5f);
			}
		} 
    }

    /// <summary>
    /// Launches only for an upward swipe of more than 10 pixels after scaling. Otherwise startFlag
    /// stays set, and a later frame retries with the current finger position.
    /// </summary>
    private void flickBall() {
        // The swipe runs from the last re-stamped startPoint to the current touch, and delta_time
        // is in seconds.
        endPoint = Input.GetTouch(0).position;
        endTime = Time.time;
        float delta_time = endTime - startTime;
        float delta_x = endPoint.x - startPoint.x;
        float delta_y = endPoint.y - startPoint.y;        
        // Screens 400 pixels wide or less shrink the swipe, so 100 pixels up counts as 70.
        if(Screen.width <=400) {
            delta_x *= 0.6f;
            delta_y *= 0.7f;
        }
        if(gamestate == Game_State_Prepare) {
            if(delta_y > MIN_BALL_FORWARD_FORCE) {
                // Force is pixels times sensitivity per second: 200 pixels up in 0.2 s gives 200 *
                // 0.45 / 0.2 = 450 before the screen factor.
                float forceX = delta_x * PRESS_X_SENSIVITY/delta_time;
                float forceZ = delta_y *  PRESS_Z_SENSIVITY/delta_time;

				forceX *=GlobalDefine.SCREEN_SCALE_WIDTH_REC;
				forceZ *=GlobalDefine.SCREEN_SCALE_HEIGHT_REC;
                // Stamping flickEndTime and clearing startFlag stops the same touch from firing
                // again.
                flickEndTime = Time.time;
                startFlag = false;

                forceX *= 0.2f;

                // Piecewise-linear map of the raw forward force onto 170 to 290. Values up to 300
                // give 170, 300 to 500 rises to 210, 500 to 700 rises to 250, 700 to 900 rises to
                // 290, and 900 or more gives 290. With a screen factor of 1, 450 maps to 170 + 150
                // * 40 / 200 = 200.
                if (forceZ >= 900)
                {
                    forceZ =  MAX_PRESS_FORCE_Z;
                }
                else if (forceZ >= 700 && forceZ<900)
                {
                    forceZ = MIN_PRESS_FORCE_Z + 80 + (forceZ - 700) * 40 / 200;
                }
                else if (forceZ >=500 && forceZ <700)
                {
                    forceZ = MIN_PRESS_FORCE_Z + 40 + (forceZ - 500) * 40 / 200;
                }
                else if (forceZ >=300 && forceZ <500)
                {
                    forceZ = MIN_PRESS_FORCE_Z + (forceZ - 300) * 40 / 200;
                }
                else if (forceZ <= 300)
                {
                    forceZ = MIN_PRESS_FORCE_Z;
                }
                // The sideways force, already cut to a fifth, is clamped to ±30.
                if (forceX > MAX_PRESS_FORCE_X)
                {
                    forceX = MAX_PRESS_FORCE_X;
                }
                if (forceX < MIN_PRESS_FORCE_X)
                {
                    forceX = MIN_PRESS_FORCE_X;
                }
                if (forceZ > MAX_PRESS_FORCE_Z)
                {
                    forceZ = MAX_PRESS_FORCE_Z;
                }
                if (forceZ < MIN_PRESS_FORCE_Z)
                {
                    forceZ = MIN_PRESS_FORCE_Z;
                }
                // Dividing by Time.timeScale scales the push with slowed time: at a time scale of
                // 0.5 the force doubles.
                transform.GetComponent<Rigidbody>().AddForce(forceX / Time.timeScale, 0, forceZ / Time.timeScale);
                // Caps the puck's spin at 15 radians per second.
                transform.GetComponent<Rigidbody>().maxAngularVelocity = 15;

                // Publishes this shot to Two_GolbalScript statics: the forces, that a turn was
                // taken, this puck's name, and the object to follow.
                Two_GolbalScript.xforce = forceX;
                Two_GolbalScript.zforce = forceZ;

                Two_GolbalScript.instance.whoseTurn = true;
                Two_GolbalScript.pp = transform.name;

				
                Two_GolbalScript.followTarget = transform.gameObject;
                AudioController.instance.playClip(AudioName.huadong);

                // Running is final here: Update reads no more input for this puck.
                gamestate = Game_State_Running;
            }
        }
    }
    void Start () {
        // Turns off multi-touch, so GetTouch(0) is the only finger read.
        Input.multiTouchEnabled = false;

        //20140103
        if (PlayerPrefs.GetFloat("friction", -1) == -1)
        {
           // With no stored friction, drag is 0.03 and 0.5 is stored. Later runs set drag to 0.06
           // times the stored value, so the default gives 0.03 either way.
           transform.GetComponent<Rigidbody>().drag = 0.03f;
           PlayerPrefs.SetFloat("friction", 0.5f);
        }
        else
        {
           
            transform.GetComponent<Rigidbody>().drag = 0.06f * PlayerPrefs.GetFloat("friction", -1);
        }
        gamestate = Game_State_Prepare;
        // Uses the display resolution, while the flick code reads Screen.width and Screen.height.
        screenHeight = Screen.currentResolution.height;
        screenHeightScale = screenHeight / GlobalDefine.STANDARD_SCREEN_HEIGHT;
        screenWidth = Screen.currentResolution.width;
        screenWidthScale = screenWidth / GlobalDefine.STANDARD_SCREEN_WIDTH;
		
		flag_RotateObj = GameObject.Find("flagRotate");
        FLICK_DELTA_LENGTH = Screen.height / 7;
        initGame();
    }

	void Update () {
        // While Two_ButtonShow.ShowOrNot is true, the puck ignores input and no state advances.
        if (Two_ButtonShow.ShowOrNot == false) {
            switch(gamestate) {
                case Game_State_Prepare:
				if(Input.touchCount > 0) {
					checkInput();
				}
					break;
                case Game_State_ThrowBall:
                    // If the touch vanishes before ThrowBall sees it end, the gesture is dropped
                    // and Prepare resumes.
                    if (Input.touchCount > 0)
                    {
                        ThrowBall();
                    }
                    else {
                        gamestate = Game_State_Prepare;
                    }
					break;
                case Game_State_FickBall:
                    // Launches only when press-to-release took under 2000 ms and MoveBall accepted
                    // the swipe; otherwise input is re-armed in Prepare.
                    if (fingerEndTimeTic - startTimeTic < 2000 && MoveBall(fingerStartPosition, fingerEndPosition)) {

                        Two_GolbalScript.instance.whoseTurn = true;
                        Two_GolbalScript.pp = transform.name;
                        Two_GolbalScript.followTarget = transform.gameObject;

                        AudioController.instance.playClip(AudioName.huadong);
                        gamestate = Game_State_Running;
                    }
                    else {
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
    /// A touch near the puck drags it as in checkInput; a hit more than 0.2 units ahead records the
    /// swipe start and moves to ThrowBall.
    /// </summary>
    private void onGamePrepare() {
        Touch touch = Input.GetTouch(0);
        Vector2 touchPos = touch.position;

        Ray ray = Camera.main.ScreenPointToRay (touch.position);
        RaycastHit hit;
		if ( Physics.Raycast(ray,out hit)) {
			if(hit.point.z - transform.localPosition.z <= 0.2f){
		    	transform.localPosition = new Vector3(hit.point.x,transform.localPosition.y,-3.5f);
			}
			else {
				// The minimum and maximum x both begin at the press position.
				fingerMinPosition = fingerMaxPosition = fingerStartPosition.x = touchPos.x;
        		fingerStartPosition.y = touchPos.y;

				startTimeTic = System.Environment.TickCount;
				gamestate = Game_State_ThrowBall;
			}
			if (transform.localPosition.x >= 0.75f) {
				transform.localPosition = new Vector3(0.75f, transform.localPosition.y, -3.5f);
			}
			else if (transform.localPosition.x <= -0.75f) {
				transform.localPosition = new Vector3(-0.75f, transform.localPosition.y, -3.5f);
			}
			else {
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -3.5f);
			}
		}      
    }
    
    /// <summary>
    /// Tracks the touch's x extremes until the touch ends or is canceled, then records the release
    /// if the finger rose enough.
    /// </summary>
    private void ThrowBall() {
        Touch touch = Input.GetTouch(0);
        Vector2 tempTouchPos = touch.position;
        if (tempTouchPos.x < fingerMinPosition) {
            fingerMinPosition = tempTouchPos.x;
        }
        if (tempTouchPos.x > fingerMaxPosition) {
            fingerMaxPosition = tempTouchPos.x;
        }
        
        if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
            // Upward travel divided by screenHeightScale; it is published as
            // Two_GolbalScript.beishu even when the swipe is rejected.
            Two_GolbalScript.beishu = (tempTouchPos.y - fingerStartPosition.y) / screenHeightScale;
            
            testBeishu = (tempTouchPos.y - fingerStartPosition.y) / screenHeightScale;
            // The rise must exceed 15 standard pixels: with screenHeightScale at 1.5, that is more
            // than 22.5 screen pixels.
            if (tempTouchPos.y - fingerStartPosition.y >15 * screenHeightScale)//20140103
            {
                fingerEndPosition.x = tempTouchPos.x;
                fingerEndPosition.y = tempTouchPos.y;
                fingerEndTimeTic = System.Environment.TickCount;
                gamestate = Game_State_FickBall;
            }
            else {
                gamestate = Game_State_Prepare;
            }
        }
    }
    
    private bool MoveBall(Vector2 start, Vector2 end) {
        // Time runs from the press to this frame, with a floor of 30 ms.
        int dTime = System.Environment.TickCount - startTimeTic;
        if (dTime < 30) {
            dTime = 30;//20140103
        }

        float dy = end.y - start.y;

        // A downward swipe returns false, so Update goes back to Prepare.
        if (dy < 0) {
            return false;
        }

        float forceX  = adjustXforce(start, end, dTime);
        float forceZ  = adjustZforce(dy, dTime);
        transform.GetComponent<Rigidbody>().AddForce(forceX, 0, forceZ);
        return true;
    }
    
    private float adjustXforce(Vector2 start, Vector2 end, float time) {
        // The sideways ratio is scaled pixels per millisecond, clamped to ±0.5, so the force stays
        // within ±3. With a width factor of 1, 100 pixels in 200 ms gives 0.3 and a force of 1.8.
        float ratio = (end.x - start.x) * 0.6f * GlobalDefine.SCREEN_SCALE_WIDTH / time;
        
        if (ratio <= -0.5f) {
            ratio = -0.5f;
        }
        if (ratio >= 0.5f) {
            ratio = 0.5f;
        }
        this.xra = ratio;

        float forceX =  ratio * 6;

        Two_GolbalScript.xforce = forceX;
        Two_GolbalScript.xratio = ratio;

        return forceX;
    }
    
    private float adjustZforce(float distance, float time) {
        // The forward ratio is clamped to 0 to 3, giving a force of 10 to 28. With a height factor
        // of 1, 300 pixels in 200 ms gives 1.8 and a force of 20.8.
        float ratio = distance * 1.2f * GlobalDefine.SCREEN_SCALE_HEIGHT / time;
        
        if (ratio <= 0.0f) {
            ratio = 0.0f;
        }
        if (ratio >= 3) {
            ratio = 3;
        }
        this.zra = ratio;
        
        float forceZ =  ratio * 6 + MIN_BALL_FORWARD_FORCE;

        Two_GolbalScript.zforce = forceZ;
        Two_GolbalScript.zratio = ratio;

        return forceZ;
    }
}
