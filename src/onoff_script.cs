/*
 * Blinks this object's renderer, flipping visibility every half second and starting hidden at
 * once, so a full on-off cycle takes one second.
 */
using UnityEngine;

public class onoff_script : MonoBehaviour {


	bool hidden;
	
	Renderer rendering;

	void Start()
	{
		if (rendering != null)
			rendering.enabled = true;
		
		rendering = gameObject.GetComponent<Renderer> ();
		
		
	

	
		InvokeRepeating ("showGogo", 0f, 0.5f);
		}

	void showGogo()
	{

		if (!hidden) {
			rendering.enabled = false;
			hidden = true;
				}
		    
		else  {
			rendering.enabled = true;
			hidden = false;
			
				
				}
		}
	
	// Update is called once per frame
	void Update () {
	
	}




}
