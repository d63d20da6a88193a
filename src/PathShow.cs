using UnityEngine;

public class PathShow : MonoBehaviour
{
    public Transform[] AllPaths;
    public Color Cgizmoz;

    void OnDrawGizmos()
    {
        // The array includes this object's own transform, so lines start between children at
        // indices 1 and 2.
        AllPaths = GetComponentsInChildren<Transform>();
        for (int i = 0; i < AllPaths.Length; i++)
        {
            if (i > 1 && AllPaths[i] != transform)
            {
                int Previous = i - 1;
                Gizmos.DrawLine(AllPaths[Previous].position, AllPaths[i].position);
            }
        }
    }

}
