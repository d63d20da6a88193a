using UnityEngine;

public class management : MonoBehaviour {
	
	
	public GameObject BoostShow;


	/// <summary>
	/// Shows BoostShow and sets velocity to 50 forward; func hides it five seconds later.
	/// </summary>
	public void Boost () {
		BoostShow.SetActive (true);
		gameObject.GetComponent<Rigidbody> ().velocity = transform.forward * 50;
		Invoke ("func", 5f);



		}	

	
	
	
	void func () {


		BoostShow.SetActive (false);
	

		
	}
}
