/*
 * Handles the in-race pause menu and the end-of-race buttons. It keeps Time.timeScale, the global
 * AudioListener state and the scene loads in step: every exit path restores timeScale to 1 before
 * moving on, and the sound state is reapplied from the saved SoundOnOff setting. The static flags
 * pass results to whatever scene loads next.
 */
using UnityEngine;
using System.Collections;

public class PauseSetting : MonoBehaviour
{
    public Canvas pauseCanvas;
    public Canvas mobile;
    public AudioSource button;

    /// <summary>
    /// Static, so it outlives the scene load; NextButton sets it to true.
    /// </summary>
    public static bool levelbool = false;
    public static bool AdmobSplash;
    public GameObject settin;
    public GameObject settin2;
    public GameObject soundon;
    public GameObject soundoff;
    public GameObject loading;
    /// <summary>
    /// Static; continwin sets it to true and continfal sets it to false, just before GAME5 loads.
    /// </summary>
    public static bool winsc;

    private bool Ads;

    void Update()
    {
    }

    // Use this for initialization
    void Start()
    {
        AudioListener.volume = 1f;

        // SoundOnOff 0 unpauses the listener and 1 pauses it; any other value leaves the current
        // pause state as it is.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {

            AudioListener.pause = false;

        }
        else
        if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            AudioListener.pause = true;

        }
    }

    /// <summary>
    /// Toggles both panels together based on settin alone, so a differing settin2 ends up matching
    /// settin.
    /// </summary>
    public void setting()
    {

        if (settin.activeInHierarchy==true)
        {
            settin.SetActive(false);
            settin2.SetActive(false);
        }
        else if (settin.activeInHierarchy == false)
        {
            settin.SetActive(true);
            settin2.SetActive(true);

        }
    }
    /// <summary>
    /// Hides only settin, not settin2, and restores normal time.
    /// </summary>
    public void settingback()
    {
        settin.SetActive(false);
        Time.timeScale = 1;
    }
    public void pause()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        pauseCanvas.enabled = true;
        GGchapingZT();

        // The freeze is delayed by 0.5 s, giving the click sound and the canvas time to appear
        // while time still runs. Resume cancels this call.
        Invoke("pausead", 0.5f);
        
    }



    public void GGchapingZT()
    {
        Debug.Log("此处暂停界面插屏");
        androidGGinit();
    }




    public void androidGGinit()
    {
        // Only the values "1" and "2" of GGInt trigger the call.



        if (PlayerPrefs.GetString("GGInt") == "1" || PlayerPrefs.GetString("GGInt") == "2")
        {
            // The "GGIsReward" key is cleared before the Java call is made.
            PlayerPrefs.SetString("GGIsReward", "0");
            //检测是否是插屏广告配置
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // Works only in an Android player. It fetches the UnityPlayer class's static
            // currentActivity field and calls that activity's Java method "GGinit" with no
            // arguments.
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("GGinit");
            Debug.Log("进来");
        }
    }


    public void pausead() {
        // Sets a tiny positive scale instead of 0, so game time slows to almost nothing rather
        // than stopping outright.
        Time.timeScale = 0.000001f;
    }
    public void tim()
    {
    }
    public void Restart()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.volume = 1f;
        Time.timeScale = 1;
        StartCoroutine(Example());
        // Reloads the current scene after timeScale is restored, so the new race does not start
        // frozen.
        Application.LoadLevel(Application.loadedLevel);

        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {

            AudioListener.pause = false;

        }
        else
        if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            AudioListener.pause = true;

        }

    }
    public void Restart1()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {

            AudioListener.pause = false;

        }
        else
        if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            AudioListener.pause =true;

        }
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.volume = 1f;
        Time.timeScale = 1;
        StartCoroutine(Example());
        // Lowers the saved level by one before reloading, for example 5 to 4. LevelSetting.Start
        // only ever raises lockNumb, so this does not re-lock any level.
        PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") - 1);
        Application.LoadLevel(Application.loadedLevel);
    }
    public void Resume()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {

            AudioListener.pause = false;

        }
        else
        if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            AudioListener.pause = true;

        }
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.volume = 1f;
        Time.timeScale = 1;
        // Stops a pausead still pending from a recent pause; otherwise resuming within 0.5 s would
        // be undone by the freeze.
        CancelInvoke("pausead");
        pauseCanvas.enabled = false;
    }
    void time12()
    {
        Time.timeScale = 1;
    }
    //On enable Next Level Button
    public void NextButton()
    {
        Time.timeScale = 1;
        StartCoroutine(Example());
        Application.LoadLevel("PlayScreen1");
        levelbool = true;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
            AudioListener.volume = 1f;
        }
        // Sets the DestroyBackground flag before leaving, as MainMenu and YesBtn also do.
        PlayerPrefs.SetInt("DestroyBackground", 1);
    }
    public void continwin()
    {
        winsc = true;
        // Shows the loading object and loads GAME5 two seconds later. Only winsc differs from
        // continfal.
        Invoke("scene1", 2f);
        loading.SetActive(true);
    }
    void scene1()
    {
        Application.LoadLevel("GAME5");
    }
    public void continfal()
    {
        winsc = false;
        Invoke("scene1", 2f);
        loading.SetActive(true);
    }

    public void MainMenu()
    {


        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
            AudioListener.volume = 1f;
        }
        Time.timeScale = 1;
        StartCoroutine(Example());
        PlayerPrefs.SetInt("DestroyBackground", 1);
        // Leaves for the "Loading" scene, restoring timeScale first.
        Application.LoadLevel("Loading");
    }
    public void YesBtn()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        Time.timeScale = 1;
        StartCoroutine(Example());
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("PlayScreen1");
        AudioListener.volume = 1f;

    }
    /// <summary>
    /// Only restores time and volume and stays in the current scene; it does not hide any panel.
    /// </summary>
    public void NoBtn()
    {
        
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        StartCoroutine(Example());
        AudioListener.volume = 1f;
        Time.timeScale = 1;
    }
    /// <summary>
    /// Yields once for two seconds and then ends. Callers start it right before a scene load and do
    /// not wait on it, so the load is not delayed.
    /// </summary>
    IEnumerator Example()
    {
        yield return new WaitForSeconds(2);
    }



}
