using UnityEngine;
using UnityEngine.SceneManagement;

public class loadingscene : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Waits 6 s, then loads build index 1, so that scene's order in the build settings
		// matters.
		Invoke ("success",6f);


				}
	void success () {

		SceneManager.LoadScene(1);
	


	}
	// Update is called once per frame
	void Update () {
	
	}
}
