/*
 * Drives a NavMeshAgent around a loop of four destinations and switches it to a faster chasing
 * pace while the player is inside its trigger. waypoint selects which of target_0 to target_3
 * Update steers toward, and touching the marker objects target1 to target4 advances it. The
 * trigger callbacks and a delayed Invoke share the animator's run flag and the agent speed.
 */
using UnityEngine;

public class agent_script : MonoBehaviour
{
    public Transform target_0;
    public Transform target_1;
    public Transform target_2;
    public Transform target_3;
    public GameObject target1;
    public GameObject target2;
    public GameObject target3;
    public GameObject target4;
    NavMeshAgent agent;
    public AudioSource scream;
    /// <summary>
    /// Index 0 to 3 into target_0..target_3; starts at 0.
    /// </summary>
    int waypoint;
    Animator animator;

    // Use this for initialization
    void Start()
    {
        waypoint = 0;
        animator = GetComponent<Animator>();
        agent = GetComponent<NavMeshAgent>();
    }

    void calls()
    {
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // The slow-down is delayed 3 seconds and is not cancelled on re-entry, so a runfalse
            // pending from an earlier exit can still fire; OnTriggerStay then restores run and 2.5
            // on the next physics step.
            Invoke("runfalse", 3f);
        }
    }
    void runfalse()
    {
        animator.SetBool("run", false);
        agent.speed = 1.5f;
    }
    private void OnTriggerEnter(Collider other)
    {
        // Each marker selects the next destination: target1 leads to 1, target2 to 2, target3 to 3
        // and target4 wraps back to 0.
        if (other.gameObject.Equals(target1))
        {
            waypoint = 1;
        }

        if (other.gameObject.Equals(target2))
        {
            waypoint = 2;
        }
        if (other.gameObject.Equals(target3))
        {
            waypoint = 3;
        }
        if (other.gameObject.Equals(target4))
        {
            waypoint = 0;
        }
        if (other.gameObject.tag == "Player")
        {
            animator.SetBool("run", true);
            agent.speed = 2.5f;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            animator.SetBool("run", true);
            agent.speed = 2.5f;
            // Checking isPlaying keeps the scream from restarting on every physics step while the
            // player stays inside.
            if (!scream.isPlaying)
            {
                scream.Play();
            }
        }
    }
    void Update()
    {
        // SetDestination is called every frame; any value of waypoint outside 0 to 3 leaves the
        // destination unchanged.
        if (waypoint == 0)
        {
            agent.SetDestination(target_0.position);

        }
        else if (waypoint == 1)
        {
            agent.SetDestination(target_1.position);
        }
        else if (waypoint == 2)
        {
            agent.SetDestination(target_2.position);
        }
        else if (waypoint == 3)
        {

            agent.SetDestination(target_3.position);
        }

    }
}
