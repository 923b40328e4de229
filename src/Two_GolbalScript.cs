/*
 * Runs a two-player match in which the sides take turns throwing four pieces each. Each piece
 * spawns at Respwn_Obj, and the code decides from that piece's rigidbody when to hand the throw to
 * the other side. Start and the two reLoad methods reset the shared counters and flags and set
 * begin_Play, so the next Update spawns the opening piece for whichever side IniteWho names. While
 * whoseTurn is true, Update watches the last-spawned piece through pos1, pos2 and countTime and
 * spawns the opponent's next piece once it settles. After the eighth piece settles it calls
 * TotalScore, which marks scoring pieces by z. Time_start then raises the result flags on
 * Two_ButtonShow, while Escape, focus loss and IsPause drive pausing and the camera follows
 * followTarget during a turn.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Awake publishes this component through the static instance field, and the remaining instance
/// fields hold per-match state that the two reLoad methods put back to its starting values.
/// </summary>
public class Two_GolbalScript : MonoBehaviour {

    //棋子
    public GameObject Respwn_Obj;//游戏开始时，生成棋子的位置
    #region 刷新棋子
    //玩家1的棋子
    public GameObject player1_one;
    /// <summary>
    /// Each prefab is instantiated once per match. With player1_first the order is p1, c1, p2, c2,
    /// p3, c3, p4, c4, using player1_one, player2_one, player1_two and so on.
    /// </summary>
    public GameObject player1_two;
    public GameObject player1_three;
    public GameObject player1_four;
    //玩家2的棋子
    public GameObject player2_one;
    public GameObject player2_two;
    public GameObject player2_three;
    public GameObject player2_four;
    #endregion

    //true时玩家1打，false时玩家2打
    public bool whoseTurn;
    /// <summary>
    /// Shared by every wait in Update. It collects Time.deltaTime while the watched piece counts as
    /// stopped and goes back to 0 only when the next piece spawns. A 0.5 s wait is therefore about
    /// 30 frames at 60 fps, and it freezes while Time.timeScale is 0 because deltaTime is then 0.
    /// </summary>
    private float countTime;//计时器，防止一次投掷出现两枚棋子的BUG
    //判断棋子是否是走动的,若移动则Pos1与Pos2会不等
    private Vector3 pos1;
    /// <summary>
    /// pos1 is refreshed on every frame that the watched piece exists, while pos2 is refreshed only
    /// on frames where its rigidbody velocity equals zero. Unity's Vector3 equality is approximate,
    /// so pos1 == pos2 holds once the piece is resting where it was last recorded. Both keep their
    /// values across turns, so a decision taken while the watched piece is gone uses the previous
    /// readings.
    /// </summary>
    private Vector3 pos2;
    public GameObject Camera_first;//摄像机初始位置
    /// <summary>
    /// Update dereferences this only while whoseTurn is true and pos1.y is at least 5.1. Nothing in
    /// this class assigns it, so it has to hold a live object by then or the camera line throws.
    /// </summary>
    public static GameObject followTarget;//靠谁近，跟随谁（最靠近终点的是谁，摄像机跟随谁）


    //用于防止多次生成棋子
    public bool player1_isPlayeing;
    /// <summary>
    /// Each flag is cleared when that side's watched piece first counts as stopped, before its wait
    /// completes, and set again when that side's next piece spawns. Both reLoad methods set both
    /// flags to false.
    /// </summary>
    public bool player2_isPlaying;
    /// <summary>
    /// Set true by both reLoad methods and cleared by the first Update that spawns the opening
    /// piece, so exactly one opening piece appears per reset.
    /// </summary>
    private bool begin_Play;//仅开始进入游戏生成第一枚棋子,开始时为真

    /// <summary>
    /// Odd values mean the pause screen was last shown and even values mean it was hidden. Both
    /// reLoad methods set it to 0, so the next Escape press shows the pause screen.
    /// </summary>
    public int Escape_count;//判读escape按键按的次数(escape为流行暂停按键，但不知是不是正统的这么用)
    /// <summary>
    /// Update copies this to Time.timeScale every frame: true gives 0 and false gives 1. The reLoad
    /// methods set it back to false.
    /// </summary>
    public bool IsPause;//是否暂停游戏
    /// <summary>
    /// These fields hold the pieces spawned this match. Update tests them against null to tell
    /// which half of a round is running. Unity's overloaded null comparison also treats destroyed
    /// pieces as null, which is how destroyAllPlay in a reset lets the sequence start again from
    /// the first piece.
    /// </summary>
    private GameObject p1;
    private GameObject p2;
    private GameObject p3;
    private GameObject p4;
    private GameObject c1;
    private GameObject c2;
    private GameObject c3;
    private GameObject c4;
    //摄像机的速度
    private float Camera_speed = 3;
    //判断总结果前的1秒时间
    private bool Time_start;
    /// <summary>
    /// Counts Update frames once Time_start is set. It is never reset except by the reLoad methods,
    /// so the result block fires on a single frame per match.
    /// </summary>
    private int button_time;
    //判断谁打谁先的次数
    private int Judge_count;

    public static Two_GolbalScript instance;
    //总棋子个数
    public int player1_count = 4;
    /// <summary>
    /// Both reLoad methods reset these to 4, and each spawn of that side's piece lowers its counter
    /// by one. The first mover's counter is what the Update switches read, running 3, 2, 1, 0
    /// across the match. The value 4 before the opening spawn matches no case.
    /// </summary>
    public int player2_count = 4;
    //切换场景时用
    public static string pp = string.Empty;
    //是玩家1开始打，还是玩家2开始打
    public static string IniteWho = "player1_first";

    /// <summary>
    /// Filled only inside destroyAllPlay and set to null again at its end, so it holds no
    /// references between calls.
    /// </summary>
    private GameObject[] players;
    //轴线X
    public static float xforce, xratio;
    //轴线Z   //斜率
    public static float zforce, zratio;//轴线Z误差值
    //圆心求出半径的倍数
    public static float beishu;
    //碰撞进入圆的角度
    public static float enterangle;

    /// <summary>
    /// Awake runs before any Start in the scene, so other components can reach this one through
    /// instance from their own Start. If several instances exist, the last one to wake is the one
    /// instance refers to.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Flags the UI for two-player mode, then runs the full reset so that the first Update
        // spawns the opening piece. Two_ButtonShow.instance must already exist because the reset
        // calls its Init.
        UI_Showing.instance.OnePlay = false;
        UI_Showing.instance.TwoPlay = true;
        reLoad_more15();
    }

    /// <summary>
    /// Finds every object tagged Player and destroys it. Destroy takes effect at the end of the
    /// frame, so the pieces still exist for the rest of this frame. From the next frame on, the p
    /// and c fields compare equal to null.
    /// </summary>
    void destroyAllPlay()
    {
        players = GameObject.FindGameObjectsWithTag("Player");
        for (int a = 0; a < players.Length; a++)
        {
            // Passing the GameObject itself removes the whole piece, including its rigidbody and
            // collision script, rather than a single component.
            Object.Destroy(players[a].gameObject);
        }
        players = null;
    }

    /// <summary>
    /// Starts a new match but keeps the running totals Two_Score.Player1_Score and Player2_Score.
    /// The side with the higher round score moves first, and a tie gives player 1 the first move;
    /// the round scores are zeroed afterwards. For example, round scores 3 and 5 set IniteWho to
    /// player2_first.
    /// </summary>
    public void reLoad_less15()
    {
        // The Escape pause path shows this ad, and the reset below also clears IsPause, so the ad
        // is hidden before play resumes.
        Advertisement_Script.internalHideAdmob();
        Escape_count = 0;
        // Destroying before begin_Play is set means the opening piece spawned by the next Update
        // is not among the objects removed here.
        destroyAllPlay();

        Time_start = false;
        button_time = 0;

        countTime = 0;
        // With whoseTurn false the turn blocks in Update stay idle after the opening spawn until
        // the flag is set true again.
        whoseTurn = false;

        player2_isPlaying = false;
        player1_isPlayeing = false;

        player1_count = 4;
        player2_count = 4;

        pp = string.Empty;

        //谁赢的多，谁先打下
        if (Two_Score.current_score_Player1_score > Two_Score.current_score_Player2_score)
        {
            IniteWho = "player1_first";

        }
        else if (Two_Score.current_score_Player1_score < Two_Score.current_score_Player2_score)
        {
            IniteWho = "player2_first";
        }
        else
        {
            IniteWho = "player1_first";
        }
        // Zeroed only after the comparison above has read them to choose the first mover.
        Two_Score.current_score_Player1_score = 0;
        Two_Score.current_score_Player2_score = 0;

        IsPause = false;

        Two_ButtonShow.instance.Init();
        // Set last, after Init, so the first Update after this call sees a fully reset state when
        // it spawns the opening piece.
        begin_Play = true;
    }

    /// <summary>
    /// Full reset used from Start. It follows the same steps as reLoad_less15 but also zeroes the
    /// running totals Player1_Score and Player2_Score and always gives player 1 the first move.
    /// </summary>
    public void reLoad_more15()
    {
        Advertisement_Script.internalHideAdmob();
        Escape_count = 0;
        destroyAllPlay();

        Time_start = false;
        button_time = 0;

        countTime = 0;
        whoseTurn = false;

        player2_isPlaying = false;
        player1_isPlayeing = false;

        player1_count = 4;
        player2_count = 4;

        pp = string.Empty;
        //计时用
        Two_Score.Player1_Score = 0;
        Two_Score.Player2_Score = 0;

        //开始是谁先打
        IniteWho = "player1_first";


        Two_Score.current_score_Player1_score = 0;
        Two_Score.current_score_Player2_score = 0;

        IsPause = false;

        // Init is called before begin_Play is raised, matching the order in reLoad_less15.
        Two_ButtonShow.instance.Init();
        begin_Play = true;
    }

    /// <summary>
    /// 跳到开始背景场景
    /// </summary>
    public void SceneToBegin()
    {
        // The two checks are independent: leaving while paused with is_morethan15 also false
        // reaches the interstitial call twice before the scene load.
        if (IsPause)
        {
            Advertisement_Script.interShowAdmobIntertitial();
        }

        if (Two_ButtonShow.instance.is_morethan15==false)
        {
            Advertisement_Script.interShowAdmobIntertitial();

        }
        // Application.LoadLevel replaces the scene. Static fields such as IniteWho, pp,
        // followTarget and instance are not part of the scene and keep their values across the
        // load.
        Application.LoadLevel("BeginScene");
    }


    // Update is called once per frame
    void Update()
    {
        #region 暂停控制开始
        // Reapplied every frame, so whatever changes IsPause only needs to flip the flag. With
        // timeScale 0, Time.deltaTime is 0, which freezes the countTime waits but not the
        // frame-counted button_time.
        if (IsPause)
        {

            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }

        #region 定时GC
        // Forces a full collection on frames 50, 100, 150 and so on, whether or not the game is
        // paused.
        if (Time.frameCount % 50 == 0)
        {
            System.GC.Collect();
        }
        #endregion

        #endregion

        // Only the opening piece is spawned here. With player1_first, p1 appears and player1_count
        // drops from 4 to 3; with player2_first, c1 appears and player2_count drops. An IniteWho
        // value other than these two strings spawns nothing, and the turn blocks below then never
        // match.
        switch (IniteWho)
        {
            case "player1_first":
                #region 玩家一先走，开始逻辑
                //登场的初始化
                if (begin_Play)
                {
                    // Spawned at Respwn_Obj's position and rotation and renamed p1. TotalScore
                    // tells the sides apart by whether the name contains p or c.
                    p1 = (GameObject)Instantiate(player1_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                    p1.transform.name = "p1";
                    player1_count -= 1;
                    begin_Play = false;
                    player1_isPlayeing = true;
                    Judge_count = 1;
                }
                #endregion 玩家一先走，开始逻辑
                break;
            case "player2_first":
                #region 玩家二先走，开始逻辑
                //登场的初始化
                if (begin_Play)
                {
                    // Renamed c1 so that TotalScore counts it on player 2's side.
                    c1 = (GameObject)Instantiate(player2_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                    c1.transform.name = "c1";
                    player2_count -= 1;
                    begin_Play = false;
                    player2_isPlaying = true;
                    Judge_count = 2;
                }
                #endregion
                break;
        }


        #region 玩家一先手逻辑
        // Drives the player1_first order. The switch keys on player1_count, and the null test on
        // the matching c piece picks the half of the round. With player1_count 3 and c1 still
        // null, p1 is watched and its settling spawns c1. Once c1 exists, c1 is watched and its
        // settling spawns p2, which lowers player1_count to 2 and moves to the next case. Every
        // spawn clears whoseTurn, so one hand-off happens per time the flag is raised.
        if (whoseTurn && IniteWho == "player1_first")
        {
            switch (player1_count)
            {
                #region p3 vs. c3 (主)
                case 3:
                    #region  玩家一先打，玩家二后打
                    if (c1 == null)
                    {
                        // If p1 is gone, pos1 and pos2 keep their earlier values, so the checks
                        // below run on the last readings taken.
                        if (p1 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = p1.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (p1.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = p1.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            // A piece that has come to rest, or whose z has passed 15.5 even while
                            // still moving, ends the throw after 0.5 s of collected time. The
                            // thrower's playing flag drops at once, before the wait completes.
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            // countTime is not reset when the condition stops holding, so
                            // interrupted stretches add up. At 60 fps, with deltaTime about
                            // 0.0167, 30 qualifying frames in total reach 0.5.
                            if (countTime >= 0.5f)
                            {
                                // Once c1 exists, the next pass through case 3 takes the else
                                // branch and watches c1 instead of p1.
                                c1 = (GameObject)Instantiate(player2_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c1.transform.name = "c1";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }

                        // A piece with y below 5.1 takes the longer 1.5 s wait. This check is
                        // separate from the one above and shares countTime, so when both hold the
                        // timer gains two deltas per frame and the 0.5 s branch fires first.
                        if (pos1.y < 5.1f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                c1 = (GameObject)Instantiate(player2_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c1.transform.name = "c1";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }
                    }
                    #endregion
                    #region  玩家二先打，玩家一后打
                    else
                    {
                        if (c1 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = c1.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (c1.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = c1.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            // Same waits with the sides swapped. c1 is watched, and its settling
                            // spawns p2, lowering player1_count to 2 and moving the switch to case
                            // 2.
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                p2 = (GameObject)Instantiate(player1_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p2.transform.name = "p2";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                p2 = (GameObject)Instantiate(player1_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p2.transform.name = "p2";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }
                    }
                    #endregion
                    break;
                #endregion
                #region p2 vs. c2 (次)
                // Same pattern one piece later. While c2 is null, p2 is watched and c2 is spawned
                // next. Otherwise c2 is watched and p3 follows, taking player1_count to 1.
                case 2:
                    if (c2 == null)
                    {
                        #region 玩家一先打，玩家二后打
                        if (p2 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = p2.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (p2.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = p2.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                c2 = (GameObject)Instantiate(player2_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c2.transform.name = "c2";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                c2 = (GameObject)Instantiate(player2_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c2.transform.name = "c2";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 玩家二先打，玩家一后打
                        if (c2 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = c2.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (c2.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = c2.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                p3 = (GameObject)Instantiate(player1_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p3.transform.name = "p3";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                p3 = (GameObject)Instantiate(player1_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p3.transform.name = "p3";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }
                        #endregion
                    }
                    break;
                #endregion
                #region p1 vs. c1 (好)
                // While c3 is null, p3 is watched and c3 is spawned next. Otherwise c3 is watched
                // and p4 follows, taking player1_count to 0.
                case 1:
                    if (c3 == null)
                    {
                        #region 玩家一先打，玩家二后打
                        if (p3 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = p3.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (p3.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = p3.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                c3 = (GameObject)Instantiate(player2_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c3.transform.name = "c3";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                c3 = (GameObject)Instantiate(player2_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c3.transform.name = "c3";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 玩家二先打，玩家一后打
                        if (c3 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = c3.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (c3.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = c3.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                p4 = (GameObject)Instantiate(player1_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p4.transform.name = "p4";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                p4 = (GameObject)Instantiate(player1_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p4.transform.name = "p4";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }
                        #endregion
                    }
                    break;
                #endregion
                #region p4 vs. c4 (差)
                // Last round. The settling of p4 spawns c4, and the settling of c4 ends the match
                // through TotalScore instead of spawning another piece.
                case 0:
                    if (c4 == null)
                    {
                        #region 玩家一先打，玩家二后打
                        if (p4 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = p4.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (p4.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = p4.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                c4 = (GameObject)Instantiate(player2_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c4.transform.name = "c4";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                c4 = (GameObject)Instantiate(player2_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c4.transform.name = "c4";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 玩家二先打，玩家一后打
                        if (c4 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = c4.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (c4.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = c4.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            // Here player2_isPlaying is cleared only when the wait completes, and
                            // countTime is not reset afterwards, so it keeps its value until the
                            // next reLoad.
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                whoseTurn = false;
                                Camera_speed = 3;
                                player2_isPlaying = false;
                                #region 判断总结果的代码

                                // TotalScore marks the scoring pieces, and Time_start starts the
                                // frame count in the result block below. whoseTurn is cleared
                                // first, so this runs once unless the flag is raised again.
                                TotalScore();
                                Time_start = true;
                                #endregion
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                whoseTurn = false;
                                Camera_speed = 3;
                                player2_isPlaying = false;
                                #region 判断总结果的代码

                                TotalScore();
                                Time_start = true;
                                #endregion
                            }
                        }
                        #endregion
                    }
                    break;
                #endregion
            }

        }
        #endregion

        #region 玩家二先手逻辑
        // Mirror of the block above for player2_first, keyed on player2_count with the null test
        // on the matching p piece. The order is c1, p1, c2, p2, c3, p3, c4, p4, and the settling
        // of p4 calls TotalScore.
        if (whoseTurn && IniteWho == "player2_first")
        {
            switch (player2_count)
            {
                #region p3 vs. c3 (主)
                case 3:
                    // With player2_count 3 and p1 still null, c1 is watched and p1 is spawned
                    // next. Once p1 exists it is watched, and c2 follows, lowering player2_count
                    // to 2.
                    if (p1 == null)
                    {
                        #region  玩家二后打，玩家一先打
                        if (c1 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = c1.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (c1.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = c1.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                p1 = (GameObject)Instantiate(player1_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p1.transform.name = "p1";
                                player1_count -= 1;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                                // whoseTurn is cleared after the other assignments here. All of
                                // them happen in the same frame, so the order does not change the
                                // outcome.
                                whoseTurn = false;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                p1 = (GameObject)Instantiate(player1_one, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p1.transform.name = "p1";
                                player1_count -= 1;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                                whoseTurn = false;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region  玩家一后打，玩家二先打
                        if (p1 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = p1.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (p1.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = p1.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                c2 = (GameObject)Instantiate(player2_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c2.transform.name = "c2";
                                player2_count -= 1;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                                whoseTurn = false;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                c2 = (GameObject)Instantiate(player2_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c2.transform.name = "c2";
                                player2_count -= 1;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                                whoseTurn = false;
                            }
                        }
                        #endregion
                    }
                    break;
                #endregion
                #region p2 vs. c2 (次)
                case 2:
                    // While p2 is null, c2 is watched and p2 follows. Otherwise p2 is watched and
                    // c3 is spawned, taking player2_count to 1.
                    if (p2 == null)
                    {
                        #region  玩家二后打，玩家一先打
                        if (c2 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = c2.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (c2.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = c2.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                p2 = (GameObject)Instantiate(player1_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p2.transform.name = "p2";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                p2 = (GameObject)Instantiate(player1_two, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p2.transform.name = "p2";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region  玩家一后打，玩家二先打
                        if (p2 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = p2.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (p2.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = p2.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                c3 = (GameObject)Instantiate(player2_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c3.transform.name = "c3";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                c3 = (GameObject)Instantiate(player2_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c3.transform.name = "c3";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }
                        #endregion
                    }
                    break;
                #endregion
                #region p1 vs. c1 (好)
                case 1:
                    // While p3 is null, c3 is watched and p3 follows. Otherwise p3 is watched and
                    // c4 is spawned, taking player2_count to 0.
                    if (p3 == null)
                    {
                        #region  玩家二后打，玩家一先打
                        if (c3 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = c3.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (c3.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = c3.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                p3 = (GameObject)Instantiate(player1_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p3.transform.name = "p3";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                p3 = (GameObject)Instantiate(player1_three, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p3.transform.name = "p3";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region  玩家一后打，玩家二先打
                        if (p3 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = p3.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (p3.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = p3.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                c4 = (GameObject)Instantiate(player2_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c4.transform.name = "c4";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player1_isPlayeing = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                c4 = (GameObject)Instantiate(player2_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                c4.transform.name = "c4";
                                player2_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player2_isPlaying = true;
                            }
                        }
                        #endregion
                    }
                    break;
                #endregion
                #region  p4 vs. c4 (差)
                case 0:
                    // Last round for this order. The settling of c4 spawns p4, and the settling of
                    // p4 calls TotalScore instead of spawning.
                    if (p4 == null)
                    {
                        #region  玩家二后打，玩家一先打
                        if (c4 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = c4.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (c4.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = c4.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                p4 = (GameObject)Instantiate(player1_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p4.transform.name = "p4";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }

                        if (pos1.y < 5.1f)
                        {
                            player2_isPlaying = false;
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                p4 = (GameObject)Instantiate(player1_four, Respwn_Obj.transform.position, Respwn_Obj.transform.rotation);
                                p4.transform.name = "p4";
                                player1_count -= 1;
                                whoseTurn = false;
                                Camera_speed = 3;
                                countTime = 0;
                                player1_isPlayeing = true;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region  玩家一后打，玩家二先打
                        if (p4 != null)
                        {
                            //得到满足小于指定力的棋子的坐标
                            pos1 = p4.transform.position;
                            //刚体的过程中，坐标依次在变
                            if (p4.transform.GetComponent<Rigidbody>().velocity == new Vector3(0, 0, 0))
                            {
                                //刚体稳定的坐标
                                pos2 = p4.transform.position;
                            }
                        }

                        //pos1、pos2坐标不相等是(z < 15.5)
                        if (pos1 == pos2 || pos1.z > 15.5f)
                        {
                            // As in the other final wait, the playing flag is cleared only when
                            // the wait completes and countTime keeps its value.
                            countTime += Time.deltaTime;
                            if (countTime >= 0.5f)
                            {
                                whoseTurn = false;
                                Camera_speed = 3;
                                player1_isPlayeing = false;

                                #region 判断总结果的代码

                                TotalScore();
                                Time_start = true;

                                #endregion
                            }
                        }
                        if (pos1.y < 5.1f)
                        {
                            countTime += Time.deltaTime;
                            if (countTime >= 1.5f)
                            {
                                whoseTurn = false;
                                Camera_speed = 3;
                                player1_isPlayeing = false;

                                #region 判断总结果的代码

                                TotalScore();
                                Time_start = true;

                                #endregion
                            }
                        }
                        #endregion
                    }
                    break;
                    #endregion
            }
        }
        #endregion

        #region 处理总结果的代码
        // Time_start stays true after the final wait, so button_time keeps growing each frame. The
        // result is raised only on the frame where it equals 10. That is ten Update calls (about
        // 0.17 s at 60 fps), and because it counts frames, a pause does not slow it.
        if (Time_start)
        {
            // 为了等一秒后再显示结果
            button_time++;
            if (button_time == 10)
            {
                // Raising isShowWhoWin also stops the Escape pause below and the focus-loss pause
                // from opening.
                Two_ButtonShow.instance.isShowWhoWin = true;
                // is_morethan15 records whether either running total has reached 15; totals 12 and
                // 15 take the else branch and set it true. Inside either branch, the higher round
                // score wins and plays the win clip, and equal round scores set is_nobodywin and
                // play the lose clip.
                if (Two_Score.Player1_Score < 15 && Two_Score.Player2_Score < 15)
                {
                    Two_ButtonShow.instance.is_morethan15 = false;
                    if (Two_Score.current_score_Player2_score > Two_Score.current_score_Player1_score)
                    {
                        Two_ButtonShow.instance.is_player2win = true;
                        AudioController.instance.playClip(AudioName.win);
                    }
                    else if (Two_Score.current_score_Player1_score > Two_Score.current_score_Player2_score)
                    {
                        Two_ButtonShow.instance.is_player1win = true;
                        AudioController.instance.playClip(AudioName.win);
                    }
                    else if (Two_Score.current_score_Player1_score == Two_Score.current_score_Player2_score)
                    {
                        Two_ButtonShow.instance.is_nobodywin = true;
                        AudioController.instance.playClip(AudioName.lose);
                    }
                }
                else
                {
                    // For int scores, the final else here covers the same tie case as the explicit
                    // equality test in the branch above.
                    Two_ButtonShow.instance.is_morethan15 = true;
                    if (Two_Score.current_score_Player2_score > Two_Score.current_score_Player1_score)
                    {
                        Two_ButtonShow.instance.is_player2win = true;
                        AudioController.instance.playClip(AudioName.win);
                    }
                    else if (Two_Score.current_score_Player1_score > Two_Score.current_score_Player2_score)
                    {
                        Two_ButtonShow.instance.is_player1win = true;
                        AudioController.instance.playClip(AudioName.win);
                    }
                    else
                    {
                        Two_ButtonShow.instance.is_nobodywin = true;
                        AudioController.instance.playClip(AudioName.lose);
                    }
                }
            }
        }
        #endregion







        #region 处理休息代码
        //处理休息代码
        if (Input.GetKeyDown(KeyCode.Escape) && Two_ButtonShow.instance.isShowWhoWin == false)
        {
            // Each press while no result is showing flips the pause screen. Odd counts (1, 3, ...)
            // show it together with the ad, and even counts hide both.
            Escape_count++;
            if (Escape_count % 2 != 0)
            {
                Two_ButtonShow.instance.showPause();
                Advertisement_Script.internalShowAdmob();
            }
            else
            {
                Two_ButtonShow.instance.hidePause();
                Advertisement_Script.internalHideAdmob();
            }
        }
        #endregion

        //在飞行期间摄像机是否跟越
        if (whoseTurn)
        {
            // Follows followTarget along z only, staying 5.5 units behind it, and only while
            // pos1.y is at least 5.1. Below that height the camera holds where it is until
            // FixedUpdate snaps it back once whoseTurn is false.
            if (pos1.y >= 5.1f)
            {
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, followTarget.transform.position.z - 5.5f);
            }
        }

    }

    /// <summary>
    /// Returns the main camera to Camera_first whenever no turn is active. FixedUpdate runs on the
    /// physics step, which Unity skips while Time.timeScale is 0, so the camera is not moved back
    /// during a pause.
    /// </summary>
    void FixedUpdate()
    {
        if (!whoseTurn)
        {
            Camera.main.transform.position = Camera_first.transform.position;
        }
    }

    //判断总结果的方法
    void TotalScore()
    {
        // Gathers every tagged piece that carries Two_Player_CollisionScript and finds the one
        // furthest along local z. It then sets Judge_ok on that side's pieces lying beyond the
        // opponent's best piece.
        GameObject[] All = GameObject.FindGameObjectsWithTag("Player");//获取场景中全部的棋子

        // The list is non-generic, so each entry is cast back with as GameObject when read.
        System.Collections.ArrayList score = new System.Collections.ArrayList();

        //循环取出棋子 判读是否落地，落地把落地的加入到集合中
        foreach (GameObject piece in All)
        {
            if (piece.gameObject.GetComponent<Two_Player_CollisionScript>() != null)
                score.Add(piece);
        }
        // With no qualifying pieces, nothing is marked and Judge_ok stays as it was.
        if (score.Count != 0)
        {
            #region 找到聚棋子圆心最近的
            // nearZ starts at 7.83 and the test is >=, so near ends as the last piece in list
            // order that holds the greatest z, provided that z is at least 7.83. If no piece
            // reaches 7.83, near stays score[0].
            float nearZ = 7.83f;
            GameObject near = score[0] as GameObject;
            foreach (GameObject other in score)
            {

                if (other.transform.localPosition.z >= nearZ)
                {
                    nearZ = other.transform.localPosition.z;
                    near = other;
                }
            }

            #endregion

            #region 判断最靠近圆心的棋子，他的棋子都算累计赢的积分
            // The side is read from the name: spawned pieces are named p1 to p4 or c1 to c4, so a
            // name containing p belongs to player 1.
            if (near.gameObject.transform.name.Contains("p") && near != null)
            {
                // opponentZ ends as the opponent's best z. It starts at 0, so opposing pieces at z 0
                // or below are ignored.
                float opponentZ = 0;
                GameObject zhongjian = null;

                for (int i = 0; i < score.Count; i++)
                {
                    GameObject one = score[i] as GameObject;
                    if (one.transform.name.Contains("c"))
                    {
                        if (one.transform.localPosition.z > opponentZ)
                        {
                            opponentZ = one.transform.localPosition.z;
                            zhongjian = one;
                        }
                    }
                }

                // Each of near's side pieces strictly beyond the opponent's best z is marked. For
                // example, p pieces at z 9.2, 8.1 and 6.0 with c pieces at 8.5 and 7.0 give near
                // as the 9.2 piece and opponentZ as 8.5, so only the 9.2 piece gets Judge_ok.
                for (int i = 0; i < score.Count; i++)
                {
                    GameObject one = score[i] as GameObject;
                    if (one.transform.name.Contains("p"))
                    {
                        if (one.transform.localPosition.z > opponentZ)
                        {
                            one.GetComponent<Two_Player_CollisionScript>().Judge_ok = true;
                        }
                    }
                }

                // If the opponent's best piece sits at exactly near's z, that opponent piece is
                // marked as well.
                if (zhongjian != null)
                {
                    if (opponentZ == near.transform.localPosition.z)
                    {
                        zhongjian.GetComponent<Two_Player_CollisionScript>().Judge_ok = true;
                    }
                }
            }
            else if (near.gameObject.transform.name.Contains("c") && near != null)
            {
                // Same rule with the sides swapped when the leading piece belongs to player 2.
                // opponentZ again starts at 0, so player 1 pieces at or below z 0 are ignored.
                float opponentZ = 0;
                GameObject zjian = null;
                for (int i = 0; i < score.Count; i++)
                {
                    GameObject one = score[i] as GameObject;
                    if (one.transform.name.Contains("p"))
                    {
                        if (one.transform.localPosition.z > opponentZ)
                        {
                            opponentZ = one.transform.localPosition.z;
                            zjian = one;
                        }
                    }
                }

                for (int i = 0; i < score.Count; i++)
                {
                    GameObject one = score[i] as GameObject;
                    if (one.transform.name.Contains("c"))
                    {
                        if (one.transform.localPosition.z > opponentZ)
                        {
                            one.GetComponent<Two_Player_CollisionScript>().Judge_ok = true;
                        }
                    }
                }

                if (zjian != null)
                {
                    if (opponentZ == near.transform.localPosition.z)
                    {
                        zjian.GetComponent<Two_Player_CollisionScript>().Judge_ok = true;
                    }
                }
            }
            #endregion
        }
    }

    void Camera_Move(string pp)
    {
        GameObject target = null;
        if (target != null)
        {
            Camera.main.transform.localPosition = new Vector3(Camera.main.transform.localPosition.x, Camera.main.transform.localPosition.y, target.transform.localPosition.z - 5.5f);
        }
        else
        {
            target = GameObject.Find(pp);
        }
    }
    // 当APP离开/回到游戏场景时调用
    void OnApplicationFocus(bool focus)
    {
        // Losing focus pauses the match unless the result is already showing. showPause sets
        // Escape_count to 1, so the next Escape press resumes.
        if (!Two_ButtonShow.instance.isShowWhoWin && !focus)
        {
            Two_ButtonShow.instance.showPause();
        }
    }
}
