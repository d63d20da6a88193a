using UnityEngine;
using UnityEngine.UI;

public class NosOff : MonoBehaviour {

	public Slider sld;
	public GameObject nos;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only Player-tagged collisions count. The slider is set to 0.01 rather than 0.
	/// </summary>
	void OnCollisionEnter (Collision other) {
		if (other.gameObject.tag == "Player")
		{
			print ("yes");
			sld.value = 0.01f;
			// Frees the first Player-tagged object found, which need not be the one that collided.
			GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		}
	}
}
