using UnityEngine;
using UnityEngine.UI;

public class btnimagescrp : MonoBehaviour
{
    public Button a;
    public Sprite image1, imag2;
    // Use this for initialization
    void Start()
    {
    }
    public void ondown()
    {
        a.image.sprite = imag2;
        // Shows the pressed sprite for half a second, then puts image1 back.
        Invoke("onup", 0.5f);
    }
    void onup()
    {
        a.image.sprite = image1;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
