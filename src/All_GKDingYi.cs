/*
 * Runs a runner level each frame and holds static flags, counters and timers that the pickup,
 * obstacle and audio scripts deriving from this class read and write. Update reloads the four
 * power-up durations from PlayerPrefs and banks the run's coins once Player_IsOver is set. It
 * toggles the settings and message menus on Map_0. While Player_OkGo holds, it steps the
 * after-power-up counters and, on Map_2 and Map_3, updates labels, power-up timers and particles.
 * On Map_3 it also raises ForWard_Speed with distance. A pickup starts a power-up by setting its
 * _Time to its _Max_Time, and Cube_DaoJu turns that into the Is_ flags others read.
 */
using UnityEngine;

public class All_GKDingYi : MonoBehaviour
{
    /// <summary>
    /// Forward speed shared by all scripts. On Map_3 Update ramps it toward Speed_Value, and
    /// Cube_DaoJu raises and lowers it while the WuDi timer runs.
    /// </summary>
    public static float ForWard_Speed = 6f;
    /// <summary>
    /// Snapshot of ForWard_Speed taken when a WuDi timer starts; the boost climbs from this base
    /// and falls back to it.
    /// </summary>
    public float LingShi_ForWard_Speed = 6f;
    public float Player_Gravity = -2f;
    /// <summary>
    /// Default volume passed to PlayerPrefs.GetFloat("AllSound", ...) by the audio and pickup
    /// scripts when no value is stored.
    /// </summary>
    public static float All_Audio_Num = 100;

    /// <summary>
    /// Each _Time is a whole-second countdown for one power-up, and -1 means inactive; Cube_Box
    /// sets it to the matching _Max_Time on pickup. Update replaces the _Max_Time initial values
    /// from PlayerPrefs every frame.
    /// </summary>
    public static int JiaJump_Time = -1;
    public static int JiaJump_Max_Time = 5;
    public static int XiCoin_Time = -1;
    public static int XiCoin_Max_Time = 8;
    public static int FanBei_Time = -1;
    public static int FanBei_Max_Time = 7;
    public static int WuDi_Time = -1;
    public static int WuDi_Max_Time = 4;
    /// <summary>
    /// Sound switches: effect sounds play only when Audio_TeXiao_Num is 1, and BJ_Audio stops the
    /// music while Audio_BJ_Num is 0 or below.
    /// </summary>
    public static int Audio_BJ_Num = 1;
    public static int Audio_TeXiao_Num = 1;

    /// <summary>
    /// Time of the last one-second step for each countdown. Time1 to Time4 pace the power-up timers
    /// in Cube_DaoJu, and Time11 to Time44 pace the after-power-up counters in Update.
    /// </summary>
    float QianYiMiao_Time1;
    float QianYiMiao_Time2;
    float QianYiMiao_Time3;
    float QianYiMiao_Time4;
    float QianYiMiao_Time11;
    float QianYiMiao_Time22;
    float QianYiMiao_Time33;
    float QianYiMiao_Time44;
    /// <summary>
    /// Pickup moments written by Coin_Box and Cube_Box; DaoJu_Box_Effect keeps the matching
    /// particles running for one second after each.
    /// </summary>
    public static float QianYiMiao_Coin_Box_Time;
    public static float QianYiMiao_JiaJump_Box_Time;
    public static float QianYiMiao_XiCoin_Box_Time;
    public static float QianYiMiao_FanBei_Box_Time;
    public static float QianYiMiao_WuDi_Box_Time;
    /// <summary>
    /// Earliest Time.time at which the Map_3 ramp may add the next 0.1 to ForWard_Speed.
    /// </summary>
    public static float QianYiMiao_ForWard_Speed;

    public static bool Floor_IsOk;
    public static bool Player_OkGo;
    public static bool Player_IsOver;
    public static bool Is_XiCoin;
    /// <summary>
    /// Each _Chuan flag stays true while its power-up is active and for some seconds after; while
    /// it is set, Cube_Box removes distant pickups of that type.
    /// </summary>
    public static bool Is_XiCoin_Chuan;
    public static bool Is_FanBei;
    public static bool Is_FanBei_Chuan;
    public static bool Is_JiaJump;
    public static bool Is_JiaJump_Chuan;
    public static bool Is_WuDi;
    public static bool Is_WuDi_Chuan;
    public static bool Is_Rool;
    public static bool Is_Coin_Box;
    public static bool IsJump;
    public static bool IsLeft;
    public static bool IsRight;
    public static bool IsAndroid;
    public static bool IsWindows;
    /// <summary>
    /// Guards the banking so the run's coins are added to the stored total once, not on every frame
    /// after game over.
    /// </summary>
    public bool Is_Update_Coin;
    public static bool IsDuQu_Sound_DaXiao;
    public static bool IsDuQu_BJ_ONOFF;
    public static bool IsDuQu_TeXiao_ONOFF;
    public static bool IsSet;
    public static bool IsMessage;
    public static bool IsStop;
    /// <summary>
    /// Keeps the base-speed snapshot from being retaken on every frame while one WuDi timer runs.
    /// </summary>
    bool IsUpDate_LingShi_ForWard_Speed;

    /// <summary>
    /// Coin_Num counts this run's coins, 1 per coin or 2 while Is_FanBei holds. All_Coin_Num is the
    /// total saved under "AllCoin".
    /// </summary>
    public static int Coin_Num;
    public static int All_Coin_Num;
    static int Run_M;
    /// <summary>
    /// Whole-unit distance run, copied from Run_M so other scripts can read it.
    /// </summary>
    public static int Chuan_Mi;
    public static int IsJiaoXue_OK;
    /// <summary>
    /// After-power-up counters. Update refills one every frame while its power-up is active, then
    /// steps it down once a second; below 0 it clears the matching _Chuan flag.
    /// </summary>
    public static int JiaJumpNum;
    public static int XiCoinNum;
    public static int FanBeiNum;
    public static int WuDiNum;
    public UILabel Coin_Lable;
    public UILabel Mi_Lable;
    public UILabel JiaJump_Lable;
    public UILabel XiCoin_Lable;
    public UILabel FanBei_Lable;
    public UILabel WuDi_Lable;
    public GameObject JiaJump_GameObject;
    public GameObject XiCoin_GameObject;
    public GameObject FanBei_GameObject;
    public GameObject WuDi_GameObject;
    public GameObject Coin_Effect;
    public GameObject JiaJump_Effect;
    public GameObject XiCoin_Effect;
    public GameObject FanBei_Effect;
    public GameObject WuDi_Effect;
    public GameObject SetMenu;
    public GameObject MessageMenu;
    public Transform Player_m_Position;
    /// <summary>
    /// Map_3 ramp: JiaSpeed_m_Value is the next distance mark, and Speed_Value is the speed
    /// ForWard_Speed climbs to before that mark.
    /// </summary>
    int JiaSpeed_m_Value = 10;
    int Speed_Value = 6;

    void Start()
    {
        // Only the listed platforms set a flag; on any other platform IsAndroid and IsWindows both
        // stay false.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            IsAndroid = true;
        }
        else if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            IsWindows = true;
        }

        // A stored sound setting wins, and the current static value is used only when the key is
        // missing.
        Audio_TeXiao_Num = PlayerPrefs.GetInt("TeXiao_Sound", Audio_TeXiao_Num);
        Audio_BJ_Num = PlayerPrefs.GetInt("BJ_Sound", Audio_BJ_Num);
    }

    void Update()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the checks below write
        // the defaults 8, 7, 5 and 4 and read them back.
        XiCoin_Max_Time = PlayerPrefs.GetInt("XiCoin_Max_Time");
        FanBei_Max_Time = PlayerPrefs.GetInt("FanBei_Max_Time");
        JiaJump_Max_Time = PlayerPrefs.GetInt("JiaJump_Max_Time");
        WuDi_Max_Time = PlayerPrefs.GetInt("WuDi_Max_Time");

        if (XiCoin_Max_Time <= 0)
        {
            PlayerPrefs.SetInt("XiCoin_Max_Time", 8);
            XiCoin_Max_Time = PlayerPrefs.GetInt("XiCoin_Max_Time");
        }
        if (FanBei_Max_Time <= 0)
        {
            PlayerPrefs.SetInt("FanBei_Max_Time", 7);
            FanBei_Max_Time = PlayerPrefs.GetInt("FanBei_Max_Time");
        }
        if (JiaJump_Max_Time <= 0)
        {
            PlayerPrefs.SetInt("JiaJump_Max_Time", 5);
            JiaJump_Max_Time = PlayerPrefs.GetInt("JiaJump_Max_Time");
        }
        if (WuDi_Max_Time <= 0)
        {
            PlayerPrefs.SetInt("WuDi_Max_Time", 4);
            WuDi_Max_Time = PlayerPrefs.GetInt("WuDi_Max_Time");
        }

        if (Player_IsOver)
        {
            if (!Is_Update_Coin)
            {
                // Banks the run, e.g. a stored 120 plus Coin_Num 15 saves 135.
                All_Coin_Num = PlayerPrefs.GetInt("AllCoin", All_Coin_Num);
                All_Coin_Num += Coin_Num;
                PlayerPrefs.SetInt("AllCoin", All_Coin_Num);
                Is_Update_Coin = true;
            }

            // On the two run maps the method stops here, so after game over no menus, countdowns
            // or speed changes are processed.
            if (Application.loadedLevelName == "Map_3" || Application.loadedLevelName == "Map_2")
            {
                Coin_Effect.GetComponent<ParticleSystem>().Stop();
                return;
            }
        }

        if (IsSet)
        {
            if (Application.loadedLevelName == "Map_0")
            {
                SetMenu.SetActive(true);
            }
        }
        else
        {
            // Closing the settings clears the three read flags on every level; the menu object
            // itself is only touched on Map_0.
            IsDuQu_Sound_DaXiao = false;
            IsDuQu_BJ_ONOFF = false;
            IsDuQu_TeXiao_ONOFF = false;

            if (Application.loadedLevelName == "Map_0")
            {
                SetMenu.SetActive(false);
            }
        }

        if (IsMessage)
        {
            if (Application.loadedLevelName == "Map_0")
            {
                MessageMenu.SetActive(true);
            }
        }
        else
        {
            if (Application.loadedLevelName == "Map_0")
            {
                MessageMenu.SetActive(false);
            }
        }

        if (Player_OkGo)
        {
            // Cube_DaoJu sets Is_JiaJump later in this method, so this reads the previous frame's
            // value. While the flag holds, the counter is pinned at 8. Once it drops, the counter
            // steps 8, 7 … -1 about once a second, so Is_JiaJump_Chuan lasts roughly eight to nine
            // seconds past the power-up.
            if (Is_JiaJump)
            {
                Is_JiaJump_Chuan = true;
                JiaJumpNum = 8;
            }

            if (JiaJumpNum >= 0)
            {
                if (Time.time > QianYiMiao_Time11 + 1)
                {
                    QianYiMiao_Time11 = Time.time;
                    JiaJumpNum--;
                }
            }
            else
            {
                Is_JiaJump_Chuan = false;
            }


            // Same pattern with a tail of 5, so Is_XiCoin_Chuan stays on for about five to six
            // seconds after the power-up ends.
            if (Is_XiCoin)
            {
                Is_XiCoin_Chuan = true;
                XiCoinNum = 5;
            }

            if (XiCoinNum >= 0)
            {
                if (Time.time > QianYiMiao_Time22 + 1)
                {
                    QianYiMiao_Time22 = Time.time;
                    XiCoinNum--;
                }
            }
            else
            {
                Is_XiCoin_Chuan = false;
            }

            if (Is_FanBei)
            {
                Is_FanBei_Chuan = true;
                FanBeiNum = 5;
            }

            if (FanBeiNum >= 0)
            {
                if (Time.time > QianYiMiao_Time33 + 1)
                {
                    QianYiMiao_Time33 = Time.time;
                    FanBeiNum--;
                }
            }
            else
            {
                Is_FanBei_Chuan = false;
            }


            // Longest tail, 10 steps, so Is_WuDi_Chuan stays on for about ten to eleven seconds.
            if (Is_WuDi)
            {
                Is_WuDi_Chuan = true;
                WuDiNum = 10;
            }

            if (WuDiNum >= 0)
            {
                if (Time.time > QianYiMiao_Time44 + 1)
                {
                    QianYiMiao_Time44 = Time.time;
                    WuDiNum--;
                }
            }
            else
            {
                Is_WuDi_Chuan = false;
            }


            // Labels, power-up timers and effects run only on Map_2 and Map_3.
            if (Application.loadedLevelName == "Map_3" || Application.loadedLevelName == "Map_2")
            {
                Coin_And_Mi_Num();
                Cube_DaoJu();
                DaoJu_Box_Effect();
            }

            if (Application.loadedLevelName == "Map_3")
            {
                // Below the current mark, ForWard_Speed rises by 0.1 at most once per 0.035 s and
                // once per frame until it reaches Speed_Value. It may overshoot by less than 0.1.
                if (Player_m_Position.position.z <= JiaSpeed_m_Value)
                {
                    if (ForWard_Speed < Speed_Value)
                    {
                        if (Time.time > QianYiMiao_ForWard_Speed)
                        {
                            ForWard_Speed += 0.1f;
                            QianYiMiao_ForWard_Speed = Time.time + 0.035f;
                        }
                    }
                }
                else
                {
                    // Passing the mark raises the target by 8 and moves the mark on by 10, one
                    // step per frame. Example: z 12 past mark 10 gives target 14 and mark 20, then
                    // the ramp climbs toward 14. The target stops growing at 1006 (6 + 8 × 125).
                    if (Speed_Value <= 1000)
                    {
                        Speed_Value += 8;
                    }
                    JiaSpeed_m_Value += 10;
                    if (JiaSpeed_m_Value >= 9999999)
                    {
                        Speed_Value = 20;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the coin count every frame. The distance label and Chuan_Mi use the player's z
    /// truncated to an int, so 57.9 shows 57.
    /// </summary>
    void Coin_And_Mi_Num()
    {
        Coin_Lable.text = Coin_Num + "";
        if (Player_OkGo)
        {
            Run_M = (int)Player_m_Position.position.z;
            Mi_Lable.text = Run_M + "";
            Chuan_Mi = Run_M;
        }
    }

    /// <summary>
    /// Turns each power-up countdown into its icon, label and Is_ flag. Example: a timer set to 5
    /// after a long pause steps to 4 at once, because its last tick is old. It then shows 3, 2, 1,
    /// 0 a second apart and turns off at -1, about five seconds after pickup.
    /// </summary>
    void Cube_DaoJu()
    {
        if (JiaJump_Time >= 0)
        {
            JiaJump_GameObject.SetActive(true);
            Is_JiaJump = true;
            JiaJump_Lable.text = JiaJump_Time + "";
            if (Time.time > QianYiMiao_Time1 + 1)
            {
                QianYiMiao_Time1 = Time.time;
                JiaJump_Time--;
            }
        }
        else
        {
            JiaJump_GameObject.SetActive(false);
            Is_JiaJump = false;
        }
       
        if (XiCoin_Time >= 0)
        {
            XiCoin_GameObject.SetActive(true);
            Is_XiCoin = true;
            XiCoin_Lable.text = XiCoin_Time + "";
            if (Time.time > QianYiMiao_Time2 + 1)
            {
                QianYiMiao_Time2 = Time.time;
                XiCoin_Time--;
            }
        }
        else
        {
            XiCoin_GameObject.SetActive(false);
            Is_XiCoin = false;
        }
       
        if (FanBei_Time >= 0)
        {
            FanBei_GameObject.SetActive(true);
            Is_FanBei = true;
            FanBei_Lable.text = FanBei_Time + "";
            if (Time.time > QianYiMiao_Time3 + 1)
            {
                QianYiMiao_Time3 = Time.time;
                FanBei_Time--;
            }
        }
        else
        {
            FanBei_GameObject.SetActive(false);
            Is_FanBei = false;
        }
       
        if (WuDi_Time >= 0)
        {
            // The base speed is captured on the timer's first frame and released only when the
            // timer goes inactive.
            if (!IsUpDate_LingShi_ForWard_Speed)
            {
                LingShi_ForWard_Speed = ForWard_Speed;
                IsUpDate_LingShi_ForWard_Speed = true;//防止多次进入判断
            }

            WuDi_GameObject.SetActive(true);
            Is_WuDi = true;
            // While more than 3 remains, speed gains 2 per frame until it is above twice the base.
            // At 3 or less, it loses 1 per frame down to the base. With base 6: 8, 10, 12, 14,
            // stopping once above 12, then 13 down to 6.
            if (ForWard_Speed <= LingShi_ForWard_Speed * 2)
            {
                if (WuDi_Time > 3)
                {
                    ForWard_Speed += 2;
                }
            }
            if (ForWard_Speed > LingShi_ForWard_Speed)
            {
                if (WuDi_Time <= 3)
                {
                    ForWard_Speed -= 1;
                }
            }
            WuDi_Lable.text = WuDi_Time + "";
            if (Time.time > QianYiMiao_Time4 + 1)
            {
                QianYiMiao_Time4 = Time.time;
                WuDi_Time--;
            }
        }
        else
        {
            WuDi_GameObject.SetActive(false);
            Is_WuDi = false;
            IsUpDate_LingShi_ForWard_Speed = false;
        }
    }

    /// <summary>
    /// While Is_Coin_Box is set the coin burst plays, and the flag clears one second after the last
    /// coin pickup. Each power-up effect is started if idle within one second of its pickup and
    /// stopped after that, but only while that power-up is active.
    /// </summary>
    void DaoJu_Box_Effect()
    {
        if (Is_Coin_Box)
        {
            Coin_Effect.GetComponent<ParticleSystem>().Play();
        }
        else
        {
            Coin_Effect.GetComponent<ParticleSystem>().Stop();
        }
        if (Time.time > QianYiMiao_Coin_Box_Time + 1)
        {
            Is_Coin_Box = false;
        }

        if (Is_JiaJump)
        {
            if (Time.time > QianYiMiao_JiaJump_Box_Time + 1)
            {
                JiaJump_Effect.GetComponent<ParticleSystem>().Stop();
            }
            else
            {
                if (!JiaJump_Effect.GetComponent<ParticleSystem>().isPlaying)
                {
                    JiaJump_Effect.GetComponent<ParticleSystem>().Play();
                }
            }
        }

        if (Is_XiCoin)
        {
            if (Time.time > QianYiMiao_XiCoin_Box_Time + 1)
            {
                XiCoin_Effect.GetComponent<ParticleSystem>().Stop();
            }
            else
            {
                if (!XiCoin_Effect.GetComponent<ParticleSystem>().isPlaying)
                {
                    XiCoin_Effect.GetComponent<ParticleSystem>().Play();
                }
            }
        }

        if (Is_FanBei)
        {
            if (Time.time > QianYiMiao_FanBei_Box_Time + 1)
            {
                FanBei_Effect.GetComponent<ParticleSystem>().Stop();
            }
            else
            {
                if (!FanBei_Effect.GetComponent<ParticleSystem>().isPlaying)
                {
                    FanBei_Effect.GetComponent<ParticleSystem>().Play();
                }
            }
        }

        if (Is_WuDi)
        {
            if (Time.time > QianYiMiao_WuDi_Box_Time + 1)
            {
                WuDi_Effect.GetComponent<ParticleSystem>().Stop();
            }
            else
            {
                if (!WuDi_Effect.GetComponent<ParticleSystem>().isPlaying)
                {
                    WuDi_Effect.GetComponent<ParticleSystem>().Play();
                }
            }
        }
    }
}
