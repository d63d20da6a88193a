/*
 * Logs game service events to the Unity console.
 */
using UnityEngine;
using google.service.game;

public class playgamedemo : MonoBehaviour {

    private google.service.game. GoogleGame game;

	void  Start () {

    }
	
	// Update is called once per frame
	void Update () {
        
    }

    void OnGUI() {
       
    }

    /// <summary>
    /// Writes the event name and its data, separated by a dashed marker.
    /// </summary>
    private void onGameEvent(int result_code,string eventName,string data){
		UnityEngine.Debug.Log (eventName+"-----------"+data);
    }
}
