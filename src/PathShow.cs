/*
 * Draws the path in the Scene view as lines joining each child transform to the next, in hierarchy
 * order.
 */
using UnityEngine;

public class PathShow : MonoBehaviour
{
    public Transform[] AllPaths;
    public Color Cgizmoz;

    void OnDrawGizmos()
    {
        AllPaths = GetComponentsInChildren<Transform>();
        for (int i = 0; i < AllPaths.Length; i++)
        {
            // Index 0 is this object's own transform, so the first line drawn runs from element 1
            // to element 2.
            if (i > 1 && AllPaths[i] != transform)
            {
                Gizmos.DrawLine(AllPaths[i - 1].position, AllPaths[i].position);
            }
        }
    }

}
