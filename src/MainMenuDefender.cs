/*
 * Runs the object back and forth between two waypoints in the same way as the ball script, but it
 * turns more slowly. When the object is named "Defender" it also plays its "run" animation every
 * frame.
 */
using UnityEngine;


public class MainMenuDefender : MonoBehaviour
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

        // Objects with any other name never look up an Animation component, so they need none.
        if(this.gameObject.name == "Defender")
            this.gameObject.GetComponent<Animation>().Play("run");

        distance = Vector3.Distance(transform.position, target.transform.position);

        Vector3 lookAtTarget = target.transform.position - transform.position;
        lookAtTarget.y = 0f;
        // At 60 fps the factor is 4/60, about 0.07, so the heading eases round over many frames
        // and the path curves near each waypoint.
        transform.rotation = Quaternion.Slerp(transform.rotation,
            Quaternion.LookRotation(lookAtTarget), Time.deltaTime * 4f);

        if (Vector3.Distance(transform.position, Wp1.transform.position) < 1f)
        {

            target = Wp2;
        }

        if (Vector3.Distance(transform.position, Wp2.transform.position) < 1f)
        {
            target = Wp1;
        }

        transform.position += transform.forward * playerSpeed * Time.deltaTime;
    }

    public float playerSpeed = 10f;
}
