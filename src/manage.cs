/*
 * Builds the chosen level when the scene loads and then runs a draining meter. Awake reads the env
 * preference and LevelNumber or LevelNumber1 to switch on scenery, one instruction panel, the
 * level and intro camera, and to place the vehicle, then swaps certain English UI texts for
 * Chinese ones. Other scripts reach this instance through the static manageobject. After
 * instremove sets tim, Update lowers mainSlider, shows croc below 0.2, and at 0 ends the game with
 * one Android GGinit call per drop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class manage : MonoBehaviour
{
    /// <summary>
    /// Only levels[0] is ever activated here, whatever the level number.
    /// </summary>
    public GameObject[] levels;
    /// <summary>
    /// Indices 0 to 9 serve env 1 levels 1 to 10 and 10 to 19 serve env 2; instremove walks 0 to
    /// 19, so fewer than 20 entries throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] instructions;
    public GameObject[] vechiel;
    public bool tim;
    public Camera cam2;
    public GameObject[] anicam;
    /// <summary>
    /// Assigned in Awake, so other scripts can use it only after this object wakes; with several
    /// instances the last to wake wins.
    /// </summary>
    public static manage manageobject;
    public GameObject adpanel;

    public GameObject player1;
    public GameObject playercam1;

    public Canvas mobilecon;

    public Text timing;

    int minutes;
    int seconds;
    public GameObject loadi;
    public GameObject env1;
    public GameObject env2;
    public GameObject terr;
    public GameObject timebtns;
    /// <summary>
    /// Meter Update drains from full at 1; values below 0.2 show croc and 0 ends the game.
    /// </summary>
    public Slider mainSlider;
    /// <summary>
    /// Scaled seconds counted by Update; it stops growing at 7, and draining needs it above 6.
    /// </summary>
    public float timerr;
    public GameObject croc;

    void start()
    {
    }
    /// <summary>
    /// Edits Text components under each instruction panel in place: a text of exactly OK and an
    /// empty text are each replaced with fixed Chinese strings, others are left alone. Every child
    /// is logged.
    /// </summary>
    void Start1()
    {
        for (int i = 0; i < instructions.Length; i++)
        {
            Transform[] ts = instructions[i].transform.GetComponentsInChildren<Transform>();        //获取所有子对象
            for (int j = 0; j < ts.Length; j++)
            {
                Debug.Log("选择人物界面" + ts[j].name + j);
                if (ts[j].GetComponent<Text>() != null)
                {
                    Debug.Log("文本" + ts[j].GetComponent<Text>().text + "空");
                    if (ts[j].GetComponent<Text>().text == "OK")
                    {
                        ts[j].GetComponent<Text>().text = "好的";
                    }
                    if (ts[j].GetComponent<Text>().text == "")
                    {
                        ts[j].GetComponent<Text>().text = "在本关卡，你必须完成吃掉提示板上的任务目标数量。";
                    }
                }
            }
        }
        Tips();
    }
    /// <summary>
    /// Same pass as Start1 over croc's hierarchy, replacing only the exact text "Feed your
    /// crocodile ..."; any other wording or spacing is left unchanged.
    /// </summary>
    public void Tips() {
        Transform[] ts = croc.transform.GetComponentsInChildren<Transform>();        //获取所有子对象
        for (int j = 0; j < ts.Length; j++)
        {
            Debug.Log("提示" + ts[j].name + j);
            if (ts[j].GetComponent<Text>() != null)
            {
                Debug.Log("文本" + ts[j].GetComponent<Text>().text + "空");
                if (ts[j].GetComponent<Text>().text == "Feed your crocodile ...")
                {
                    ts[j].GetComponent<Text>().text = "喂你的鳄鱼...";
                }
            }
        }
    }
    /// <summary>
    /// Order matters here. The slider is reset to full before Update can read it, manageobject is
    /// assigned before the level branches run, and Start1 runs once they have shown the panel.
    /// </summary>
    void Awake()
    {
        mainSlider.value = 1;
        terr.SetActive(true);
        // An env of 1 or 2 picks the scenery; any other value leaves both off and matches no level
        // branch below, so only terr and Start1 take effect.
        if (PlayerPrefs.GetInt("env") == 1)
        {
            env1.SetActive(true);
        }
        if (PlayerPrefs.GetInt("env") == 2)
        {
            env2.SetActive(true);
        }
        loadi.SetActive(false);
        manageobject = this;
        tim = false;

        if (PlayerPrefs.GetInt("env") == 1)
        {
            // Env 1 maps LevelNumber n (1 to 10) to instructions[n-1]; for example level 4 shows
            // instructions[3] and puts the vehicle at (56.94, 5.4, 151.8) with yaw 178. Other
            // numbers show no panel.
            if (PlayerPrefs.GetInt("LevelNumber") == 1)
            {

                instructions[0].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(113.26f, 5.22f, 75.92f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 2)
            {
                instructions[1].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(145.88f, 5.22f, 81.46f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 295, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 3)
            {
                instructions[2].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(155.6f, 5.22f, 124.5f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 263, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 4)
            {
                instructions[3].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(56.94f, 5.4f, 151.8f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 178, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 5)
            {
                instructions[4].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(98.04f, 5.44f, 134.4f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 183, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 6)
            {
                instructions[5].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(93.04f, 5.44f, 94.4f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 0, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 7)
            {
                instructions[6].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(73.8f, 5.22f, 85.1f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 0, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 8)
            {
                instructions[7].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(25.07f, 5.22f, 107.95f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 90, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 9)
            {
                instructions[8].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(40.7f, 5.22f, 157.8f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 176, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber") == 10)
            {
                instructions[9].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(122.6f, 5.44f, 133.85f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 223, 0);

            }
        }
        if (PlayerPrefs.GetInt("env") == 2)
        {
            // Env 2 reads LevelNumber1 instead and maps n to instructions[n+9]; for example level
            // 3 shows instructions[12].
            if (PlayerPrefs.GetInt("LevelNumber1") == 1)
            {

                instructions[10].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(56.4f, 5.22f, 443.98f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 167, 0);
            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 2)
            {
                instructions[11].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(69.14f, 5.4f, 391.5f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 270, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 3)
            {
                instructions[12].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(40.01f, 5.46f, 380.97f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 355.2f, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 4)
            {
                instructions[13].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(80.11f, 5.44f, 472.85f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 174, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 5)
            {
                instructions[14].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(56.2f, 5.22f, 366.22f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 6, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 6)
            {
                instructions[15].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(57.04f, 5.44f, 433.15f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 177, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 7)
            {
                instructions[16].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(88.6f, 5.22f, 493.4f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 157, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 8)
            {
                instructions[17].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(152.6f, 5.22f, 439.7f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 247, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 9)
            {
                instructions[18].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(115.6f, 5.4f, 413.7f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 175, 0);

            }
            else if (PlayerPrefs.GetInt("LevelNumber1") == 10)
            {
                instructions[19].SetActive(true);
                levels[0].SetActive(true);
                anicam[0].SetActive(true);
                vechiel[0].transform.position = new Vector3(132.7f, 5.4f, 375.13f);
                vechiel[0].transform.eulerAngles = new Vector3(0, 267, 0);

            }
        }
        Start1();
    }
    /// <summary>
    /// Called from other scripts, for instance ParkingAnim after its intro animation, to switch on
    /// the mobile controls canvas and cam2.
    /// </summary>
    public void camstnl()
    {
        mobilecon.enabled = true;
        cam2.enabled = true;
    }
    /// <summary>
    /// Below 0.2 croc is shown; otherwise croc is hidden and GGReturnSB clears SB, rearming the
    /// one-shot GGinit for the next time the meter empties.
    /// </summary>
    void Update()
    {
        if (mainSlider.value < 0.2)
        {
            croc.SetActive(true);
        }
        else {
            croc.SetActive(false);
            GGReturnSB();
        }  
        // Equality is exact, so this fires only once the slider clamps the value at 0; it then
        // repeats every frame, while SB keeps GGinit to one call.
        if (mainSlider.value == 0)
        {
            GamePoint.game.EndCan();
            GGchapingSB();
        }
        // timerr counts whether or not tim is set, so the six-second delay runs from when this
        // object starts updating, not from instremove.
        if (timerr<7) {
            timerr += Time.deltaTime;
        }
        // Drain is 0.01 per scaled second: from full the meter drops below 0.2 after 80 seconds
        // and reaches 0 after 100.
        if (tim && timerr>6)
        {
            mainSlider.value -= Time.deltaTime * 0.01f;
        }
    }
    /// <summary>
    /// The first call sets SB to 1 and calls androidGGinit; later calls do nothing until GGReturnSB
    /// clears it. SB lives in PlayerPrefs, so a 1 can carry into the next session.
    /// </summary>
    public void GGchapingSB()
    {
        if (PlayerPrefs.GetInt("SB", 0) == 0)
        {
            Debug.Log("此处失败界面插屏");
            androidGGinit();
            PlayerPrefs.SetInt("SB", 1);
        }
    }
    /// <summary>
    /// Only when the GGInt preference string is 1 or 2: resets GGIsReward to 0, then calls GGinit
    /// with no arguments on UnityPlayer.currentActivity through the Android JNI bridge.
    /// </summary>
    public void androidGGinit()
    {
        if (PlayerPrefs.GetString("GGInt") == "1" || PlayerPrefs.GetString("GGInt") == "2")
        {
            PlayerPrefs.SetString("GGIsReward", "0");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("GGinit");
            Debug.Log("进来");
        }
    }
    /// <summary>
    /// Clears SB back to 0; Update calls this every frame while the meter is at or above 0.2.
    /// </summary>
    public void GGReturnSB()
    {
        if (PlayerPrefs.GetInt("SB", 0) == 1)
        {
            PlayerPrefs.SetInt("SB", 0);
        }
    }

    /// <summary>
    /// Starts play after the instruction panel: shows timebtns and loadi, sets thirdpe.win1, sets
    /// tim so Update drains the meter, hides all twenty panels, restores normal time and re-enables
    /// the Animator on anicam[0].
    /// </summary>
    public void instremove()
    {
        Debug.Log("okok");
        timebtns.SetActive(true);
        thirdpe.win1 = true;
        loadi.SetActive(true);
        tim = true;
        for (int i = 0; i <= 19; i++)
        {
            instructions[i].SetActive(false);
            Time.timeScale = 1f;
            tim = true;
            anicam[0].GetComponent<Animator>().enabled = true;
        }
    }

    /// <summary>
    /// Scale 0.0001 rather than 0, so Update keeps running but one real second advances timerr and
    /// the drain by only 0.0001 seconds; instremove restores 1.
    /// </summary>
    public void stop()
    {
        Time.timeScale = 0.0001f;
    }

}
