/*
 * Turns on a second box collider on certain levels read from the LevelNumber preference, and lets
 * other code make it solid later.
 */
using UnityEngine;

public class box12 : MonoBehaviour
{

    BoxCollider[] colliders;

    // Use this for initialization
    void Start()
    {
        colliders = GetComponents<BoxCollider>();

        // Levels 4, 5, 10, 11, 16, 17, 22 and 23 enable the collider; any other value, including 0
        // when the key is missing, leaves it as it was set on the object.
        if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            colliders = GetComponents<BoxCollider>();
            // Index 1 is the second BoxCollider returned by GetComponents, so the object needs at
            // least two of them or this throws IndexOutOfRangeException.
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 22)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 23)
        {
            colliders = GetComponents<BoxCollider>();
            colliders[1].enabled = true;
        }
    }
    /// <summary>
    /// Makes the second collider block physically instead of only reporting trigger events; it does
    /// not enable the collider.
    /// </summary>
    public void colll()
    {
        colliders[1].isTrigger = false;
    }
    void Update()
    {

    }
}
