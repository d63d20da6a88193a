/*
 * Runs a level's ending from the shared slider on manage.manageobject. Each frame it hides stars
 * as the slider drains, and when the slider nearly empties it starts the failure path once,
 * guarded by the static fail flag. EndCan swaps cameras and queues the fail screen five seconds
 * later, and reward12 can cancel that to resume play. EndCanWin rates the slider, adds to the
 * saved score, stores stars for the current level, advances the level counter and queues WinCan,
 * which shows the complete screen and makes the Android call. Progress lives in PlayerPrefs, keyed
 * by env.
 */
using UnityEngine;
using System;

public class GamePoint : MonoBehaviour {

	public Canvas EndCanvas;
	public Canvas MOBILE;
	/// <summary>
	/// Set by EndCanWin from the rating band. When no band matches, it keeps its previous value,
	/// which starts at 0.
	/// </summary>
	private int StarNumber;

	private Renderer rendering;
	public UnityEngine.UI.Text timing;
	private int  minutes;
	private int  seconds;
	private bool hidden;
	public GameObject tryBtn;
	public GameObject nextBtn;
	public GameObject imageFailed;
	public GameObject imageComplete;
	public UnityEngine.UI.Image star1;
	public UnityEngine.UI.Image star2;
	public UnityEngine.UI.Image star3;
	public GameObject partic;
	public GameObject badMoveTxt;
	public GameObject badmv;
	bool Ads;
	public GameObject succespanel;
	public Vector3 trailVectorPosition;
	public Vector3 trailVectorrotation;
	/// <summary>
	/// Starts at 0 and is set to 3 by reward12. EndCanWin advances the level only while it is not
	/// negative.
	/// </summary>
	int live;
	public GameObject s1,s2, s3;
	public UnityEngine.UI.Text scor;
	public UnityEngine.UI.Text scor2;
	public GameObject cam1;
	public GameObject cam2;
	public static string level;
	/// <summary>
	/// Set in Awake so other scripts can reach this instance. With several instances, the one whose
	/// Awake ran last is kept.
	/// </summary>
	public static GamePoint game=null;
	public string a;
	/// <summary>
	/// Static, so its value outlives this instance. EndCan sets it and reward12 clears it, and
	/// while it is true Update won't start the failure path again.
	/// </summary>
	public static bool fail;
	public GameObject extra;
	public GameObject thircam;
	public GameObject thir;
	void Awake()
	{
		
		game = this;
	}

	void Start () {

	
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
		

		}


		if (PlayerPrefs.GetInt ("env") == 1) {
			// In environment 1, a holds lockNumb as text. In environment 2 it holds lockNumb1 plus
			// 10, so lockNumb1 of 3 gives "13". With any other env it keeps its inspector value.
			a = PlayerPrefs.GetInt ("lockNumb").ToString ();
		}
		if (PlayerPrefs.GetInt ("env") == 2) {
			a = (PlayerPrefs.GetInt ("lockNumb1") + 10).ToString ();
		}

		Invoke ("canvason", 2f);
		print ("leeeeeeee" +PlayerPrefs.GetInt ("LevelNumber"));
		badMoveTxt.SetActive (false);
		Ads = false;
	}

	void canvason()
	{
		
	}

	void Update () {
		// Adds scaled seconds, so the count stops while Time.timeScale is 0.
		PlayScreen.intime += Time.deltaTime;
		// Any value above 3 is put back to 0 on the next frame, e.g. 4 becomes 0.
		if (unloadblocks.a > 3) {
			unloadblocks.a = 0;
		}
		// Stars are only hidden here, and reward12 is what re-enables all three. The thresholds
		// use the raw slider, so 0.5 hides the third star.
		if (manage.manageobject.mainSlider.value < 0.6f)
		{
			star3.enabled = false;
		}
		if (manage.manageobject.mainSlider.value < 0.15f) {
			star2.enabled = false;
		}
		// Below 0.01 the level is lost. This test stays true every frame afterwards, and the fail
		// check is what keeps EndCan to a single run.
		if (manage.manageobject.mainSlider.value < 0.01) {
			star1.enabled= false;
			if (!fail) {
				EndCan ();
			}
		}

	}
	void OnCollisionEnter (Collision other)
		{
		if (other.gameObject.tag == "Object" && PlayerPrefs.GetInt ("SoundOnOff") == 0) {
		}

		}

	void badmov ()
		{
		badMoveTxt.SetActive (false);
		badmv.SetActive (false);

		}

	public void EndCan ()
	{

		 // The fail screen waits five seconds, which is the window in which reward12 can cancel
		 // it.
		 Invoke ("endcanadd",5f);
		
		crocanicontrol.cro.death ();
		cam1.SetActive(true);
		cam2.SetActive(false);
		fail = true;
	}

	public  void GGchapingSL()
	{
		Debug.Log("此处胜利界面插屏");
		androidGGinit();
	}

	public void androidGGinit()
	{
		// Runs only when GGInt holds "1" or "2". GGIsReward is reset to "0" before the activity's
		// GGinit method is called through the Android bridge.
		if (PlayerPrefs.GetString("GGInt" ) == "1" || PlayerPrefs.GetString("GGInt" ) == "2")
		{
			PlayerPrefs.SetString("GGIsReward", "0");
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");    
			AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");    
			obj_Activity.Call("GGinit");
			Debug.Log("进来");
		}
	}
	
	private void endcanadd () {
		
		// AudioListener.volume mutes every sound in the scene; reward12 sets it back to 1.
		AudioListener.volume = 0;
		scor.text = PlayerPrefs.GetInt ("score").ToString();
		EndCanvas.enabled = true;
		imageFailed.SetActive (true);
		imageComplete.SetActive(false);
		MOBILE.enabled= false;
		extra.SetActive (false);
		thircam.SetActive (false);
		thir.SetActive (false);
	}

	public void WinCan ()
	{
		AudioListener.volume = 0;
		
		EndCanvas.enabled = true;
		imageFailed.SetActive (false);
		imageComplete.SetActive(true);
		GGchapingSL();
		MOBILE.enabled= false;
		Invoke ("winad",1f);
		extra.SetActive (false);
		thircam.SetActive (false);
		thir.SetActive (false);
				
	}
	void winad()
	{
	}
		

	void suce()
	{
		succespanel.SetActive (true);
	}
	public void EndCanWin ()
	{
		extra.SetActive (false);
				
		MOBILE.enabled= false;
		thirdpe.win1 = false;
		Invoke ("suce", 1f);
		// 0.1 is taken off before rating, so a slider at 0.65 rates as 0.55 and earns two stars,
		// not three. The slider keeps its value, so a low bar can't fail the level just won.
		float rating = manage.manageobject.mainSlider.value - 0.1f;
		print ("sfsdfsdfsdfsdfsdfsdfsdfsdfsdfsdfsdfsd");
		
		// Above 0.6 earns 3 stars and 100 points; above 0.15 up to 0.6 earns 2 and 75; above 0.01
		// and below 0.15 earns 1 and 50. Each band turns on its share of the s1 to s3 markers.
		if (rating > 0.6f) {
			StarNumber = 3;
			PlayerPrefs.SetInt("score",PlayerPrefs.GetInt("score")+100);
			s1.SetActive(true);
			s2.SetActive(true);
			s3.SetActive(true);
			
		}
		
		
		if (rating > 0.15f && rating <= 0.6f) {
			StarNumber = 2;
			PlayerPrefs.SetInt("score",PlayerPrefs.GetInt("score")+75);
			s1.SetActive(true);
			s2.SetActive(true);
		}
		
		if (rating > 0.01f && rating < 0.15f) {
			StarNumber = 1;
			PlayerPrefs.SetInt("score",PlayerPrefs.GetInt("score")+50);
			s1.SetActive(true);
		}


		// scor shows the total before this win and scor2 the points just added. A saved 300 with
		// three stars becomes 400, shown as 300 and 100.
		if (StarNumber == 3) {
			scor.text = (PlayerPrefs.GetInt ("score")-100).ToString();
			scor2.text = (100).ToString();
		}
		
		if (StarNumber == 2) {
			scor.text = (PlayerPrefs.GetInt ("score")-75).ToString();
			scor2.text = (75).ToString();
		}
		
		if (StarNumber == 1) {
			scor.text = (PlayerPrefs.GetInt ("score")-50).ToString();
			scor2.text = (50).ToString();
		}

		
		Debug.Log (StarNumber);
		// Stars are saved per level: LevelNumber 1 to 10 in environment 1, LevelNumber1 in
		// environment 2.
		if (PlayerPrefs.GetInt ("env") == 1) {
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			PlayerPrefs.SetInt ("L1Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			PlayerPrefs.SetInt ("L2Star", StarNumber);
			print ("L2Star   "+ PlayerPrefs.GetInt ("L2Star"));
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			PlayerPrefs.SetInt ("L3Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			PlayerPrefs.SetInt ("L4Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			PlayerPrefs.SetInt ("L5Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			PlayerPrefs.SetInt ("L6Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			PlayerPrefs.SetInt ("L7Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			PlayerPrefs.SetInt ("L8Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			PlayerPrefs.SetInt ("L9Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			PlayerPrefs.SetInt ("L10Star", StarNumber);
		} 
		}


		// 2 env starsave
		if (PlayerPrefs.GetInt ("env") == 2) {
		if (PlayerPrefs.GetInt ("LevelNumber1") == 1) {
			PlayerPrefs.SetInt ("L11Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 2) {
			PlayerPrefs.SetInt ("L21Star", StarNumber);
			print ("L2Star   "+ PlayerPrefs.GetInt ("L2Star"));
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 3) {
			PlayerPrefs.SetInt ("L31Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 4) {
			PlayerPrefs.SetInt ("L41Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 5) {
			PlayerPrefs.SetInt ("L51Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 6) {
			PlayerPrefs.SetInt ("L61Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 7) {
			PlayerPrefs.SetInt ("L71Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 8) {
			PlayerPrefs.SetInt ("L81Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 9) {
			PlayerPrefs.SetInt ("L91Star", StarNumber);
		} else if (PlayerPrefs.GetInt ("LevelNumber1") == 10) {
			PlayerPrefs.SetInt ("L101Star", StarNumber);
		} 
		}



		// A level counter below 10 goes up by one, and if it then reads 10 (as after winning level
		// 9), lastLevel loads PlayScreen1 a second later. A counter already at 10 stays 10 and
		// lastLevel is queued again.
		if (live >= 0) {
			if (PlayerPrefs.GetInt ("env") == 1) {

				if (PlayerPrefs.GetInt ("LevelNumber") < 10) {
					PlayerPrefs.SetInt ("LevelNumber", PlayerPrefs.GetInt ("LevelNumber") + 1);
				}
				if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
					Invoke ("lastLevel", 1f);

				}
			}

			// env 2

			if (PlayerPrefs.GetInt ("env") == 2) {
				if (PlayerPrefs.GetInt ("LevelNumber1") < 10) {
					PlayerPrefs.SetInt ("LevelNumber1", PlayerPrefs.GetInt ("LevelNumber1") + 1);
				}
				if (PlayerPrefs.GetInt ("LevelNumber1") == 10) {
					Invoke ("lastLevel", 1f);
				}
			}



			

			
			
			// WinCan comes four seconds after the win, following the success panel at one second.
			Invoke ("WinCan", 4f);
			
		}
		
		manage.manageobject.tim= false;
		}

	void lastLevel()
	{
		// Loads by scene name, so PlayScreen1 must be in the build settings.
		Application.LoadLevel ("PlayScreen1");
	}
	/// <summary>
	/// Restores play after a failure: no queued fail screen, full slider, all stars, normal time
	/// and sound, driving cameras, and fail cleared so the slider can end the level again.
	/// </summary>
	public void reward12()
	{
		// Cancelling first keeps a queued fail screen from covering the restored play.
		CancelInvoke ("endcanadd");
		Time.timeScale = 1f;
		EndCanvas.enabled = false;
		AudioListener.volume = 1;
		// A full slider is above every star threshold, so the level can't fail again until the
		// slider drains below 0.01.
		manage.manageobject.mainSlider.value = 1;
		live = 3;
		star1.enabled = true;
		star2.enabled = true;
		star3.enabled = true;

		AudioListener.volume = 1;
		EndCanvas.enabled = false;
		imageFailed.SetActive (false);
		imageComplete.SetActive(false);
		MOBILE.enabled= true;

		Debug.Log ("999999999999999999999999999");
		Debug.Log (Time.timeScale);
		crocanicontrol.cro.deathoff ();
		cam1.SetActive(false);
		cam2.SetActive(true);
		// Cleared last, after the cameras swap back, so that Update may start the failure path
		// again.
		fail = false;
	}

	}
