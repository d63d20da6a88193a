/*
 * Drives a creature's Animator from outside calls and trigger contacts. Public methods set the
 * bite and death parameters, ani1 feeds the Blend parameter each frame, and swim follows
 * thirdpe.th.swim while ani1 is non-zero. cro is set in Awake, so other scripts can reach it from
 * their own Start. Contact with tagged civilians or animals sets col for half a second as a
 * cooldown, and enemykil blocks contact handling until collides clears it three seconds later.
 */
using UnityEngine;
public class crocanicontrol : MonoBehaviour
{
    public float ani1;
    public static crocanicontrol cro;
    Animator animator;
    /// <summary>
    /// While either flag is true, OnTriggerEnter ignores every contact; col is cleared by coloff
    /// and enemykil by enemykilloff.
    /// </summary>
    public bool enemykil,col;
    Collider m_Collider;
    // Use this for initialization
    void Start()
    {
        animator = GetComponent<Animator>();
        m_Collider = GetComponent<Collider>();
    }
    void Awake()
    {
        cro = this;
    }
    public void bite1()
    {
        animator.SetBool("bite", true);

    }
    public void bite1false()
    {
        animator.SetBool("bite", false);
    }
    public void collides()
    {
        // Only schedules the clear; it does not set enemykil itself.
        Invoke("enemykilloff", 3f);

    }
    public void death()
    {
        animator.SetBool("death", true);
    }
    public void deathoff()
    {
        animator.SetBool("death", false);
    }
    void coloff()
    {
        col = false;
    }
    private void OnTriggerEnter(Collider other)
    {
        // Any of the listed tags starts a 0.5 second cooldown, and other tags do nothing. Example:
        // touching a cow and then a sheep 0.2 seconds later sets col only for the cow, and the
        // sheep is ignored.
        if (!col && !enemykil)
        {


            if (other.gameObject.tag == "civil1")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "civil2")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "civil3")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "civil4")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "civil5")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "civil6")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "chicken")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "horse")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "stag")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "cow")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "sheep")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "goat")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
            if (other.gameObject.tag == "zebra")
            {
                col = true;
                Invoke("coloff", 0.5f);
            }
        }
    }

    void enemykilloff()
    {
        enemykil = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Example: ani1 of 0.6 sets Blend to 0.6 and also updates swim through the else branch;
        // ani1 of 0 sets Blend to 0 and leaves swim unchanged; a negative ani1 leaves Blend at its
        // last value but updates swim.
        if (ani1 > 0)
        {
            animator.SetFloat("Blend", ani1);
        }
        if (ani1 == 0)
        {
            animator.SetFloat("Blend", 0);
        }
        else
        {
            // thirdpe.th must be set before the first frame with a non-zero ani1, or this throws.
            if (thirdpe.th.swim)
            {
                animator.SetBool("swim", true);
            }
            else if (!thirdpe.th.swim)
            {
                animator.SetBool("swim", false);
            }
        }
    }
}
