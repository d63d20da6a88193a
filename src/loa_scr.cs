/*
 * When anything enters its trigger, this object starts its Animator and shows the level object
 * matching the saved LevelNumber. When it leaves, the object's box colliders turn solid and the
 * second one is switched off.
 */
using UnityEngine;

public class loa_scr : MonoBehaviour {

	public GameObject[] levelnew;
	BoxCollider collider;
	BoxCollider[] colliders;
	// Use this for initialization
	void Start () {

		// The Animator stays off until the first trigger entry.
		gameObject.GetComponent<Animator> ().enabled = false;

		collider = GetComponent<BoxCollider> ();

	}
	/// <summary>
	/// No tag is checked, so any collider entering starts this.
	/// </summary>
	void OnTriggerEnter(Collider collider)
	{
		
		gameObject.GetComponent<Animator> ().enabled = true;
		// LevelNumber n from 1 to 20 shows levelnew[n-1], e.g. 8 shows index 7, and other values
		// show nothing. The array needs an entry for every level reached.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) 
		{
			levelnew [0].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			levelnew [1].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			levelnew [2].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			levelnew [3].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			levelnew [4].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			levelnew [5].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			levelnew [6].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			levelnew [7].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			levelnew [8].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			levelnew [9].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			levelnew [10].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			levelnew [11].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			levelnew [12].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			levelnew [13].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
			levelnew [14].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			levelnew [15].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {
			levelnew [16].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			levelnew [17].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {
			levelnew [18].SetActive (true);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
			levelnew [19].SetActive (true);
		}

	}

	void OnTriggerExit(Collider collider)
	{
		coliider12 ();
	}

	void coliider12()
	{
		
		// Needs at least two BoxColliders on this object. Indexes 0 and 1 follow component order:
		// the first becomes a solid wall and the second stops reacting.
		colliders = gameObject.GetComponents<BoxCollider> ();
		colliders [0].isTrigger = false;
		colliders [1].isTrigger = false;
		colliders [1].enabled = false;
	}
		


	// Update is called once per frame
	void Update () 
	{
		
	
	}

 
}
