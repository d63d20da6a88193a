using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Assigns a random fully saturated color to imga every half second, with brightness between 0.5
/// and 1.
/// </summary>
public class imgcolorch : MonoBehaviour
{

    public Image imga;


    // Use this for initialization
    void Start()
    {
        InvokeRepeating("color", 0.5f, 0.5f);
    }
    void color()
    {
        imga.color = UnityEngine.Random.ColorHSV(0f, 1f, 1f, 1f, 0.5f, 1f);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
