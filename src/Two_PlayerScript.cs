/*
 * Drives a puck through four states from one touch while Two_ButtonShow.ShowOrNot is false. In
 * Prepare, onGamePrepare drags the puck sideways under the finger or, for a touch beyond the puck,
 * stores the press position and tick. ThrowBall waits for the touch to end and keeps upward
 * swipes. FickBall hands them to MoveBall, whose adjustXforce and adjustZforce turn them into
 * clamped forces that are also written to Two_GolbalScript. A launch records the turn and follow
 * target and sets Running, after which the puck takes no more input.
 */
using UnityEngine;

/// <summary>
/// Same puck setup as Two_PlayerControllerScript. Here a swipe is recorded from press to release
/// and launched in a later frame, with millisecond timing.
/// </summary>
public class Two_PlayerScript : MonoBehaviour
{
    /// <summary>
    /// Values of gamestate; Running has no exit in this class.
    /// </summary>
    private const int Game_State_Prepare = 1;
    private const int Game_State_ThrowBall = 2;
    private const int Game_State_FickBall = 3;
    private const int Game_State_Running = 4;
    
    private const float MAX_BALL_FORWARD_FORCE = 16;
    /// <summary>
    /// The base forward force that adjustZforce adds to every launch.
    /// </summary>
    private const float MIN_BALL_FORWARD_FORCE = 10;
    private const float MAX_BALL_HORIZONTAL_FORCE = 6;

    /// <summary>
    /// Press and release positions in screen pixels, which Update passes to MoveBall.
    /// </summary>
    private Vector2 fingerStartPosition = Vector2.zero;
    private Vector2 fingerEndPosition = Vector2.zero;
    /// <summary>
    /// System.Environment.TickCount milliseconds at press and release; their difference must be
    /// under 2000 to launch.
    /// </summary>
    private int startTimeTic;
    private int fingerEndTimeTic;
    private float fingerMaxPosition;
    private float fingerMinPosition;
    private float screenHeight;
    /// <summary>
    /// Display height divided by GlobalDefine.STANDARD_SCREEN_HEIGHT; ThrowBall uses it to express
    /// swipe length in standard pixels.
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

    void Start () {
        // Only GetTouch(0) is ever read, so multi-touch is turned off.
        Input.multiTouchEnabled = false;

        //20140103
        if (PlayerPrefs.GetFloat("friction", -1) == -1)
        {
            // With no stored friction, drag is 0.03 and 0.5 is saved; later runs turn that into
            // 0.06 * 0.5 = 0.03 as well.
            transform.GetComponent<Rigidbody>().drag = 0.03f;
            PlayerPrefs.SetFloat("friction", 0.5f);
        }
        else
        {

            transform.GetComponent<Rigidbody>().drag = 0.06f * PlayerPrefs.GetFloat("friction", -1);
        }
        gamestate = Game_State_Prepare;
        screenHeight = Screen.currentResolution.height;
        screenHeightScale = screenHeight / GlobalDefine.STANDARD_SCREEN_HEIGHT;
        screenWidth = Screen.currentResolution.width;
        screenWidthScale = screenWidth / GlobalDefine.STANDARD_SCREEN_WIDTH;
        
        flag_RotateObj = GameObject.Find("flagRotate");
    }
    
    void Update () {
        // No state changes while Two_ButtonShow.ShowOrNot is true.
        if (Two_ButtonShow.ShowOrNot == false) {
            switch(gamestate) {
                case Game_State_Prepare:
                    if(Input.touchCount > 0) {
                        onGamePrepare();
                    }
                    break;
                case Game_State_ThrowBall:
                    // A touch that disappears before ThrowBall sees its end drops the gesture.
                    if (Input.touchCount > 0)
                    {
                        ThrowBall();
                    }
                    else {
                        gamestate = Game_State_Prepare;
                    }
                    break;
                case Game_State_FickBall:
                    // A launch needs under 2000 ms between press and release and a swipe that does
                    // not go downward; anything else returns to Prepare for a new press.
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
    void OnGUI() {
        // Draws gamestate and testBeishu near the screen centre on every GUI pass.
        GUI.Label(new Rect(Screen.width / 2, Screen.height / 2 + 50, 200, 100), gamestate.ToString());
        GUI.Label(new Rect(Screen.width / 2, Screen.height / 2 + 100, 200, 100), "beishu:"+testBeishu.ToString());
    }
    private void onGamePrepare() {
        Touch touch = Input.GetTouch(0);
        Vector2 touchPos = touch.position;
        
        Ray ray = Camera.main.ScreenPointToRay (touch.position);
        RaycastHit hit;
        if ( Physics.Raycast(ray,out hit)) {
            // A hit no more than 0.2 units beyond the puck in z drags it to the hit's x; a hit
            // farther out starts a swipe.
            if(hit.point.z - transform.localPosition.z <= 0.2f){
                transform.localPosition = new Vector3(hit.point.x,transform.localPosition.y,-3.5f);
            }
            else {
                // fingerMinPosition and fingerMaxPosition start at the press x, and ThrowBall
                // widens them.
                fingerMinPosition = fingerMaxPosition = fingerStartPosition.x = touchPos.x;
                fingerStartPosition.y = touchPos.y;
                
                startTimeTic = System.Environment.TickCount;
                gamestate = Game_State_ThrowBall;
            }
            // Whichever branch ran, x is held within [-0.75, 0.75] and z is pinned to -3.5.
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
    /// Runs each frame while the finger is down; only an ended or canceled touch changes state.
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
            // Vertical travel in standard-height pixels: 150 screen pixels at a screenHeightScale
            // of 1.5 gives 100.
            Two_GolbalScript.beishu = (tempTouchPos.y - fingerStartPosition.y) / screenHeightScale;
            
            testBeishu = (tempTouchPos.y - fingerStartPosition.y) / screenHeightScale;
            // A rise of 15 standard pixels or less counts as a tap and returns to Prepare.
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
        // Milliseconds from press to release, floored at 30 so the force ratios are never divided by
        // less than 30.
        int dTime = fingerEndTimeTic - startTimeTic;
        if (dTime < 30) {
            dTime = 30;//20140103
        }
        
        // dy is in screen pixels; adjustZforce applies the screen scaling.
        float dy = end.y - start.y;
        
        if (dy < 0) {
            return false;
        }
        
        float forceX  = adjustXforce(start, end, dTime);
        float forceZ  = adjustZforce(dy, dTime);
        transform.GetComponent<Rigidbody>().AddForce(forceX, 0, forceZ);
        return true;
    }
    
    private float adjustXforce(Vector2 start, Vector2 end, float time) {
        // The sideways ratio is clamped to ±0.5, giving a force within ±3. With a width factor of
        // 1, -200 pixels over 100 ms gives -1.2, which is clamped to -0.5 for a force of -3.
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
        // The forward ratio is clamped to 0 to 3, giving a force of 10 to 28 on top of
        // MIN_BALL_FORWARD_FORCE. With a height factor of 1, 500 pixels over 100 ms gives 6, which
        // is clamped to 3 for a force of 28.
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
