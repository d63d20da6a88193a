using UnityEngine;

public class rock : MonoBehaviour {

	public bool q = false;
	// Use this for initialization

	void Start () {
		gameObject.GetComponent<Animator> ().enabled = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {

		// q only turns the Animator on; setting q false later does not turn it off.
		if (q == true) {
			gameObject.GetComponent<Animator> ().enabled = true;
		}
	
	}
}
