using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start and Update are empty.
/// </summary>
public class adsformat : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update () {
    }
}
