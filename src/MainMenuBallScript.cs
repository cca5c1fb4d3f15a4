/*
 * Moves the object back and forth between two waypoints. Each frame it turns toward the current
 * target on the horizontal plane and steps forward along its facing, and on coming within one unit
 * of either waypoint it switches the target to the other one.
 */
using UnityEngine;

public class MainMenuBallScript : MonoBehaviour
{

    public GameObject Wp1;
    public GameObject Wp2;

    private GameObject target;

    private float distance = 0f;

    // Use this for initialization
    void Start()
    {
        target = Wp1;
    }

    // Update is called once per frame
    void Update()
    {
        distance = Vector3.Distance(transform.position, target.transform.position);

        Vector3 lookAtTarget = target.transform.position - transform.position;
        lookAtTarget.y = 0f;
        // At 60 fps the factor is 50/60, about 0.83, so the ball nearly snaps to face its target
        // every frame.
        transform.rotation = Quaternion.Slerp(transform.rotation,
            Quaternion.LookRotation(lookAtTarget), Time.deltaTime * 50f);

        if (Vector3.Distance(transform.position, Wp1.transform.position) < 1f)
        {

            target = Wp2;
        }

        if (Vector3.Distance(transform.position, Wp2.transform.position) < 1f)
        {
            target = Wp1;
        }

        transform.position += transform.forward * ballSpeed * Time.deltaTime;
    }


    public float ballSpeed = 10f;
}
