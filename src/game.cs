/*
 * Ends a parking level. Entering a trigger tagged parkingtag hides the RCC canvas, shows the win
 * panel, slows time almost to a stop and advances the saved level.
 */
using UnityEngine;

public class game : MonoBehaviour {

	public Canvas RccCanvas;
	public Canvas EndCanvas;
	public GameObject tryBtn;
	public GameObject nextBtn;
	public GameObject imageFailed;
	public GameObject imageComplete;
	bool Ads;
		void Start () {
		Ads = false;
	}

	void OnTriggerEnter (Collider other)
		{
		if (other.gameObject.tag == "parkingtag") {
						RccCanvas.enabled = false;
						WinCan ();
				}
	
						}

	void EndCan ()
	{
			EndCanvas.enabled = true;
			tryBtn.SetActive (true);
			nextBtn.SetActive (false);
			imageFailed.SetActive (true);
			imageComplete.SetActive(false);
		print ("lossgame");
	}
	void WinCan ()
	{

			EndCanvas.enabled = true;
			tryBtn.SetActive (false);
			nextBtn.SetActive (true);
			imageFailed.SetActive (false);
			imageComplete.SetActive(true);
		print ("win");
		Time.timeScale = 0.0001f;
		// LevelNumber is capped at 20: 19 becomes 20, and 20 stays 20.
		if (PlayerPrefs.GetInt ("LevelNumber") < 20) {
			PlayerPrefs.SetInt ("LevelNumber",PlayerPrefs.GetInt ("LevelNumber")+ 1);
		}
				

		}

	void Update () {

		

	}



}
