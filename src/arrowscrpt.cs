/*
 * Cycles three objects a, b and c once per second, starting after one second, by deactivating the
 * active one and activating the next.
 */
using UnityEngine;

public class arrowscrpt : MonoBehaviour
{
    public GameObject a, b, c;
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("arrow", 1, 1);

    }

    void arrow()
    {
        // Only the first active object in a, b, c order is advanced; if none is active, nothing
        // changes.
        if (a.activeInHierarchy)
        {
            a.SetActive(false);
            b.SetActive(true);
        }
        else if (b.activeInHierarchy)
        {
            b.SetActive(false);
            c.SetActive(true);
        }
        else if (c.activeInHierarchy)
        {
            c.SetActive(false);
            a.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
