using UnityEngine;

public class EndingCube : MonoBehaviour {

    public Canvas RccCanvas;
    public Canvas EndCanvas;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
