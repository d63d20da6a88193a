/*
 * Waits while active for this object's Animator to reach the state "New State", then shows the rcc
 * canvas, stops the Animator, activates rcccam, deactivates itself and calls
 * manage.manageobject.camstnl; Start hides rcc until then.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ParkingAnim : MonoBehaviour {

    public Canvas rcc;
    public GameObject rcccam;
    // Use this for initialization
    void Start()
    {
        rcc.enabled = false;    
    }
	
	// Update is called once per frame
	void Update () {
	if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("New State")&& GetComponent<Animator>().isActiveAndEnabled)
        {
            rcc.enabled = true;
            GetComponent<Animator>().enabled = false;
            rcccam.SetActive(true);
            gameObject.SetActive(false);
            manage.manageobject.camstnl();

        }
	}
    public void MapBtn()
    {

    }
}
