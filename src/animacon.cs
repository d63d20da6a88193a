using UnityEngine;

public class animacon : MonoBehaviour
{
    public Canvas poi;
    Animator animator;

    // Use this for initialization
    void Start()
    {
    
        animator = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        // Keeps the "can" Animator flag matched to whether the canvas is enabled, checked every
        // frame.
        if (poi.enabled)
        {
            animator.SetBool("can", true);
        }
        else
        {
            animator.SetBool("can", false);
        }

    }



}
