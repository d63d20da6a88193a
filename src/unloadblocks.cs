using UnityEngine;

/// <summary>
/// Holds the unloaded-block counter that GamePoint.Update reads and resets above 3.
/// </summary>
public class unloadblocks : MonoBehaviour
{
    public static int a;
}
