using UnityEngine;
using UnityEngine.SceneManagement;
public class mainmenuslider : MonoBehaviour {
	public UnityEngine.UI.Slider mainSlider;

	// Use this for initialization
	void Start () {
	
		Time.timeScale = 1;
		mainSlider.value = 0f;
	}
	// Update is called once per frame
	void Update () {

		// Fills from 0 to 1 in about 5 s at 0.2 per second, and may overshoot slightly before the
		// slider clamps it.
		if (mainSlider.value < 1f) {
			mainSlider.value = mainSlider.value + Time.deltaTime * 0.2f;
		}
		

	}
}
