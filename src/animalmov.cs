using UnityEngine;

public class animalmov : MonoBehaviour
{
    public GameObject Y;
    int a;
    Transform z;

    // Use this for initialization
    void Start()
    {

    }

    void OnCollisionEnter(Collision other)
    {
        // Any collision except with "terrian1" turns Y around by 180 degrees, so the animal keeps
        // walking back and forth between obstacles.
        if (other.gameObject.tag != "terrian1")
        {
            Y.transform.localEulerAngles = new Vector3(0, Y.transform.localEulerAngles.y - 180, 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Moves at 0.5 units per second along Y's own forward axis.
        Y.transform.Translate(Vector3.forward * Time.deltaTime * 0.5f);
    }
}
