using UnityEngine;

public class loader : MonoBehaviour {

	public GameObject rock1;
	public GameObject rock2;
	public GameObject rock3;
	public GamePoint a;
	public GamePoint b;
	public GameObject clay;
	public bool roc1 = true;
	public bool roc2 = false;
	public bool roc3 = false;
	// machine
	public GameObject machine;
	public GameObject machinecam;
	public GameObject crancontrol;
	public GameObject machinebefore;
	public GameObject rcccanvas;
	public GameObject krncam;

	void Start()
	{
		
	}
		void OnTriggerEnter (Collider other)
	{
 
	}
	
	/// <summary>
	/// Switches from the crane setup to the machine and its camera, then resets the crane's left
	/// and right inputs through CRANCON.craneobject, which must already be set.
	/// </summary>
	void load()
	{
		machine.SetActive (true);
		machinecam.SetActive (true);
		crancontrol.SetActive (false);
		rcccanvas.SetActive (true);
		machinebefore.SetActive (false);
		krncam.SetActive (false);
		CRANCON.craneobject.rightfalse ();
		CRANCON.craneobject.leftfalse ();

	}
	void Update () {
	
	}
}
