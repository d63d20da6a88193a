/*
 * Orbits this object around CapsulePivot's position about the world up axis at HeliSpeedAccMission
 * degrees per second.
 */
using UnityEngine;

public class helicopter : MonoBehaviour {

	public GameObject CapsulePivot;
	public GameObject player;
	public float HeliSpeedAccMission;

	void Start () {

	
	}

	void Update () {

		this.transform.RotateAround (CapsulePivot.transform.position, Vector3.up ,HeliSpeedAccMission  * Time.deltaTime);
	}
}
