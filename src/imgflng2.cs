/*
 * While canvas poi is enabled, fills panelim and then img2; both reset when poi is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class imgflng2 : MonoBehaviour {

	public  Image panelim;
	public Image img2;
	public  Canvas poi;
	public static imgflng2 instance=null;
	public static bool adp;
	void Awake()
	{
		panelim.fillAmount = 0;
		instance=this;
		adp = false;
	}
	

	
	void Update () {

		if (poi.enabled) {
			// Steps 0.08 per frame, and fillAmount clamps at 1, so the equality test below is
			// reached.
			if(panelim.fillAmount <1 )
				panelim.fillAmount=panelim.fillAmount +0.08f; 
			if(panelim.fillAmount ==1 )
			{if(img2.fillAmount <1 )
					img2.fillAmount=img2.fillAmount +Time.deltaTime * 0.8f; }

						} else {
			panelim.fillAmount =0;
			img2.fillAmount =0;
		}
		

	}
}
