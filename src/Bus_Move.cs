using UnityEngine;

public class Bus_Move : MonoBehaviour {

	// Update is called once per frame
	void LateUpdate () {

		// Turns one degree about the Y axis per frame, so spin speed follows frame rate.
		transform.Rotate (Vector3.up );
		
	}
}
