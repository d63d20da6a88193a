/*
 * Turns particle emission on or off for the first object tagged nos. An object with that tag must
 * exist when either method is called.
 */
using UnityEngine;


public class nosPlayScreen : MonoBehaviour {

	void Start () {

	}

	void Update () {
	

	}

	public void Onfunc(){

		if (GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem> ()) {


			GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem> ().enableEmission = true;
		}




	}
	
	public void Offfunc(){

		if (GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem> ()) {


			GameObject.FindGameObjectWithTag ("nos").GetComponent<ParticleSystem> ().enableEmission = false;
		}
	}

}
