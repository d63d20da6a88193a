/*
 * Turns on the rcc canvas and rccamera at start; MapBtn switches that camera on and off.
 */
using UnityEngine;

public class ParkingAnim1 : MonoBehaviour {

    public Canvas rcc;
    public Camera rccamera, crashed;
    
    void Start()
    {
        rcc.enabled = true;
        rccamera.enabled = true;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public void MapBtn()
    {
        // Tests isActiveAndEnabled, so a camera on an inactive object reads as off and gets
        // enabled.
        if (rccamera.isActiveAndEnabled)
        {
            rccamera.enabled = false;

        }
        else if (!rccamera.isActiveAndEnabled)
        {
            rccamera.enabled = true;


        }
    }
}
