/*
 * Runs the end-of-level screen. Start shows winpanel or losepanel from the static
 * PauseSetting.winsc, and each button handler resets Time.timeScale to 1 and then loads a scene. A
 * SoundOnOff preference of 0 means sound is on and plays the click; in the restart handlers 1
 * pauses the AudioListener.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class finalscene : MonoBehaviour {
    
    public AudioSource button;
    public GameObject winpanel;
    public GameObject losepanel;

    public static bool AdmobSplash= false;
    // Use this for initialization
    void Start () 
	{
        // Both checks read the same flag, so exactly one panel is turned on; neither is turned off
        // here.
        if (PauseSetting.winsc) {
            winpanel.SetActive(true);
        }
        if (!PauseSetting.winsc)
        {
            losepanel.SetActive(true);
        }
	}
	
    public void Restart()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.volume = 1f;

        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);

        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            AudioListener.pause = false;
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            AudioListener.pause = true;
        }
        Application.LoadLevel("Game4");
    }
    public void Restart1()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            AudioListener.pause = false;
        }
        else if (PlayerPrefs.GetInt("SoundOnOff") == 1)
        {
            AudioListener.pause = true;
        }
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        AudioListener.volume = 1f;

        Time.timeScale = 1f;
        // Steps LevelNumber back by one before loading Game4; for example 5 becomes 4, while 1
        // becomes 0, which matches no level branch in manage.Awake.
        PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber")-1);
        Application.LoadLevel("Game4");
    }
    void time12()
    {
        
        Time.timeScale = 1f;
      
    }
    public void NextButton()
    {
        Time.timeScale = 1f;
        Application.LoadLevel("PlayScreen1");
        // levelbool is a static field, so it keeps its value across the scene load.
        PauseSetting.levelbool = true;
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
            AudioListener.volume = 1f;
        }
        PlayerPrefs.SetInt("DestroyBackground", 1);
    }
    public void MainMenu()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
            AudioListener.volume = 1f;
        }
            Time.timeScale = 1f;
        
        PlayerPrefs.SetInt("DestroyBackground", 1);
        Application.LoadLevel("Loading");
    }
    void Update () 
	{
	
	}
}
