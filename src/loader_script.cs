/*
 * Once something has stayed in this trigger long enough, swaps the player's vehicle for a
 * preplaced one on levels 8, 9, 13 and 19. The Player-tagged object is destroyed, the chosen prado
 * is activated at a fixed pose and the level's entry in levels is shown.
 */
using UnityEngine;

public class loader_script : MonoBehaviour {
	public GameObject[] levels;
	public GameObject prado1;
	public GameObject prado2;
	public GameObject prado3;
	public GameObject prado4;
	public GameObject prado5;
	public GameObject trailer;
	public GameObject movelesstrailer;
	public GameObject dummy_prado;
	public GameObject dummy_prado1;
	public GameObject dummy_prado2;
	public GameObject dummy_prado3;
	public GameObject dummy_prado4;
	public GameObject dummy_prado5;
	public GameObject endcan;
	public GameObject parking;
	float timeincr = 0;
	void Start()
	{

	}
	
	void OnTriggerStay (Collider other)
	{
	
		// In physics callbacks Time.deltaTime is the fixed step, so this sums stay time over every
		// collider inside. It is never reset, so once past 5 seconds the matching branch runs
		// again on each later stay.
		timeincr += Time.deltaTime;
		if (timeincr > 5f) {
			// Each branch needs both the parkingtag and a saved LevelNumber n, and shows
			// levels[n-1]. Other levels do nothing here.
			if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt ("LevelNumber") == 8) {

				Destroy (GameObject.FindGameObjectWithTag ("Player"));
				dummy_prado3.SetActive (false);
				prado3.SetActive (true);
				parking.SetActive (false);
				prado3.transform.position = new Vector3 (510.2f, 6.98f, 317.5f);
				prado3.transform.localEulerAngles = new Vector3 (0.2f, 87.78f, 359.59f);
				levels[7].SetActive(true);
		} 
		
			else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt ("LevelNumber") == 9) {
				Destroy (GameObject.FindGameObjectWithTag ("Player"));
				dummy_prado3.SetActive (false);
				prado3.SetActive (false);
				parking.SetActive (false);
				dummy_prado2.SetActive (false);
				dummy_prado1.SetActive (false);
				prado1.SetActive (true);
				prado1.transform.position = new Vector3 (505.3f, 3.16f, 317.31f);
				prado1.transform.localEulerAngles = new Vector3 (356f, 89.4f, 359.61f);
				levels[8].SetActive(true);
		}	else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt ("LevelNumber") == 13) {
				Destroy (GameObject.FindGameObjectWithTag ("Player"));
				dummy_prado3.SetActive (false);
				prado3.SetActive (false);
				parking.SetActive (false);
				dummy_prado2.SetActive (false);
				dummy_prado1.SetActive (false);
				prado4.SetActive (true);
				prado4.transform.position = new Vector3 (267.1f, 1.81f, 315.24f);
				prado4.transform.localEulerAngles = new Vector3 (0f, -90f, 0f);
				// The dummies turned off just above are turned back on, so on level 13 all three
				// end active.
				dummy_prado2.SetActive (true);
				dummy_prado1.SetActive (true);
				dummy_prado3.SetActive (true);
				levels[12].SetActive(true);
		}	else if (other.gameObject.tag == "parkingtag" && PlayerPrefs.GetInt ("LevelNumber") == 19) {
				Destroy (GameObject.FindGameObjectWithTag ("Player"));
				dummy_prado3.SetActive (false);
				prado3.SetActive (true);
				parking.SetActive (false);
				// On level 19, dummy_prado3 ends inactive while the other two dummies are shown.
				prado3.SetActive (true);
				prado3.transform.position = new Vector3 (356.09f, 20.03f, 616.6f);
				prado3.transform.localEulerAngles = new Vector3 (2.31f, 187.02f, 3.2f);
				dummy_prado2.SetActive (true);
				dummy_prado1.SetActive (true);
				levels[18].SetActive(true);
		}
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
