using UnityEngine;

/// <summary>
/// Mode handlers intended for UI buttons. As written, each body runs no code.
/// </summary>
public class LevelFirst : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void classic()
    {


       
    }

    public void knockout()
    {

       
    }

    public void timetrial()
    {

      
    }

    public void OneOne()
    {

    
    }

}
