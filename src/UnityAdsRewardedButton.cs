/*
 * Connects game rewards to the Android host activity, reached through UnityPlayer.currentActivity.
 * Public methods that take a string message, such as AdsIDPaySuccess and GGSuccess, write or read
 * the PlayerPrefs keys GGInt and GGIsReward. JiLiGG then reads those keys to decide between asking
 * the activity for an ad and paying coins at once. Coins are paid by GGcoin, which adds to the
 * shared score key, refreshes the shop label through clrchanger.cl and asks the activity for a
 * toast. Status text on UnityVideoMsg is shown briefly and hidden again through delayed Invoke
 * calls to HideNow.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UnityAdsRewardedButton : MonoBehaviour
{

    public GameObject AdPan;
    public Text UnityVideoMsg;              // Text object to show current status on screen
    public string zoneId = "rewardedVideo";
    public static bool re1;
    /// <summary>
    /// Assigned in Start, so it holds the last instance whose Start ran and is null before any has
    /// run.
    /// </summary>
    public static UnityAdsRewardedButton instance;
    /// <summary>
    /// Static, so it is shared by every instance; it is reset to false in Start and set true only
    /// by bus12.
    /// </summary>
    public static bool rewar = false;
    void Awake()
    {
    }
    void Update1()
    {
        Debug.Log("挂载界面" + this.gameObject.name);
    }

    public void JifeiIDSuccess(string msg)
    {
        Debug.Log("计费取值" + msg);
    }
    public void CeshiIDSuccess(string msg)
    {
        Debug.Log("测试取值" + msg);
    }
    /// <summary>
    /// 广告取值
    /// </summary>
    /// <param name="msg"></param>
    public void AdsIDPaySuccess(string msg)
    {
        Debug.Log("广告取值" + msg);
        // The incoming string is stored exactly as received; JiLiGG later compares it with "2" to
        // decide whether an ad is requested.
        PlayerPrefs.SetString("GGInt", msg);
        Debug.Log("广告实际取值" + PlayerPrefs.GetString("GGInt"));
        // The host check runs right after storing, so a true answer from isqz overwrites the value
        // just saved with "0", which makes JiLiGG pay coins directly.
        androidGGQZ("100");
    }
    public void androidGGQZ(string id)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Calls the activity's Java method isqz with the given id and expects a boolean back.
        if (jo.Call<bool>("isqz", id))
        {
            PlayerPrefs.SetString("GGInt", "0");
            Debug.Log("判断取值");
        }
        else
        {
            Debug.Log("默认取值");
        }

    }
    public void GGSuccess(string msg)
    {
        Debug.Log("点击安装成功" + msg);
        // GGIsReward is set to "1" by JiLiGG before an ad is requested; any other value, including
        // the default "0" when the key is missing, pays nothing.
        if (PlayerPrefs.GetString("GGIsReward", "0") == "1")
        {
            Debug.Log("插屏给奖励");
            GGcoin();
        }
        else
        {
            Debug.Log("插屏不奖励");
        }
    }
    /// <summary>
    /// 显示广告的界面
    /// </summary>
    public void SelectPanel()
    {
        // Searches the parent and its active children, and hides each object named "rate".
        Transform[] selectTrans = transform.parent.GetComponentsInChildren<Transform>();
        for (int i = 0; i < selectTrans.Length; i++)
        {
            Debug.Log("选择人物界面" + selectTrans[i].name + i);
            if (selectTrans[i].GetComponent<Text>() != null)
            {
                Debug.Log("文本" + selectTrans[i].GetComponent<Text>().text);
            }
            if (selectTrans[i].name == "rate")
            {
                selectTrans[i].gameObject.SetActive(false);
            }
        }
    }
    void Start()
    {
        // The static reference is set in Start, so any call through instance before Start has run
        // will find it null.
        rewar = false;
        UnityVideoMsg.enabled = false;
        instance = this;
    }

    void Buses()
    {
        UnityVideoMsg.enabled = true;
        UnityVideoMsg.text = "Video completed.";
        // HideNow is looked up by its name string, so renaming that method silently stops the
        // message from being hidden.
        Invoke("HideNow", 2);
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            // A finished video adds 100 to the gold key, which is separate from the score key that
            // GGcoin and the shop use.
            PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") + 100);
            UnityVideoMsg.enabled = true;
            UnityVideoMsg.text = "Video completed.";
            Invoke("HideNow", 2);
        }
        else if (result == ShowResult.Skipped)
        {
            UnityVideoMsg.enabled = true;
            UnityVideoMsg.text = "Video was skipped.";
            Invoke("HideNow", 2);
        }
        else if (result == ShowResult.Failed)
        {
            UnityVideoMsg.enabled = true;
            UnityVideoMsg.text = "Video failed to show.";
            Invoke("HideNow", 2);
        }
    }
    /// <summary>
    /// 弹出 奖励广告
    /// </summary>
    public void AdVidShow()
    {
        // The 3 second HideNow is queued before anything else, so the status text is hidden on
        // that timer whichever path JiLiGG takes.
        Invoke("HideNow", 3f);
        Debug.Log("点击按钮");
        JiLiGG();
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
    }
    public void JiLiGG()
    {
        // GetString returns an empty string when GGInt was never stored, so only an exact "2"
        // requests an ad; "0", "1" or any other value pays 100 coins immediately.
        if (PlayerPrefs.GetString("GGInt") == "2")
        {
            // The flag is stored before the ad request so that GGSuccess, when it later receives
            // its message, pays the reward.
            PlayerPrefs.SetString("GGIsReward", "1");
            // 显示广告  
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("GGinit");
        }
        else
        {
            Debug.Log("直接获得");
            GGcoin();
        }
    }
    public void GGcoin()
    {
        // Example: a stored score of 250 becomes 350, and the refresh below then shows 350.
        PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 100);
        // clrchanger.cl is assigned in clrchanger.Start, so this throws if that component has not
        // started in the current scene.
        clrchanger.cl.scorecall();
        androidToast1();
    }
    public void androidToast1()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("Toast1");
    }
    public  void AdVidShow1()
    {
        Invoke("HideNow", 3f);
        Debug.Log("点击按钮1");
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
    }
    public void Adback()
    {
        // Unlike HideNow, this also hides the AdPan panel.
        AdPan.SetActive(false);
        UnityVideoMsg.enabled = false;
    }
    /// <summary>
    /// 广告Button关闭
    /// </summary>
    public void HideNow()
    {
        UnityVideoMsg.enabled = false;
    }
    public void bus12()
    {
        // The flag stays true until Start runs again on any instance.
        rewar = true;
    }


}
