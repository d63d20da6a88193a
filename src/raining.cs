/*
 * Toggles rain: rain reads rain1's emission and sets both particle systems to the opposite, so
 * bounce1 always ends matching rain1 even if it was out of step.
 */
using UnityEngine;

public class raining : MonoBehaviour {

    public ParticleSystem rain1;
    public ParticleSystem bounce1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void rain()
    {
        if (rain1.enableEmission)
        {
            rain1.enableEmission = false;
            bounce1.enableEmission = false;
        }
        else if (!rain1.enableEmission)
        {
            rain1.enableEmission = true;
            bounce1.enableEmission = true;


        }
    }
}
