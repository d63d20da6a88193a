using UnityEngine;

public class m15Direction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Moves forward 75 units per second in local space.
		transform.Translate(Vector3.forward * 75f  * Time.deltaTime);
		gameObject.GetComponent<Rigidbody> ().useGravity = true;
		// Called every frame, but the object is destroyed 5 s after the first call.
		Destroy (gameObject, 5f);

	
	}
}
