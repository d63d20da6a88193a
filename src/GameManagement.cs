using UnityEngine;

/// <summary>
/// Holds a knockout reference set in the inspector. Its lifecycle methods run no code.
/// </summary>
public class GameManagement : MonoBehaviour {

    public GameObject knockout;


	void Awake () {
	
	}

    void Start()
    {
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
