/*
 * Moves this object quickly toward a target for nine seconds, then slowly back to an origin point,
 * showing effect objects during the outward run. Start begins one cycle, and Update starts another
 * whenever Goal_Script.once_oop_Cam is set. The static return_bool picks the destination: false
 * means the target, true means the origin.
 */
using UnityEngine;

public class oop_Cam_point : MonoBehaviour
{
    public float camera_speed = 200f;
    private float return_speed = 30f;
    public Transform cam_target1;
    public Transform origin_point;
    public static bool return_bool;
    public GameObject OP_effect;
    public GameObject OP_effect2;
    public static bool once_bool;
    void Start()
    {
        OP_effect.SetActive(true);
        // After 9 seconds deactive hides both effects and switches to the return; after 1 second
        // active shows the second effect.
        Invoke("deactive", 9f);
        Invoke("active", 1f);
        return_bool = false; // don't return
        Goal_Script.once_oop_Cam = false;
    }

    void deactive()
    {
        Goal_Script.once_oop_Cam = false;
        OP_effect2.SetActive(false);
        OP_effect.SetActive(false);
        return_bool = true;
    }
    void active()
    {
        OP_effect2.SetActive(true);
    }
    
    void Update()
    {
        if (Goal_Script.once_oop_Cam)
        {
            OP_effect.SetActive(true);
            Invoke("deactive", 9f);
            Invoke("active", 1f);
            return_bool = false; // don't return
            // Clearing the flag lets one request start only one cycle.
            Goal_Script.once_oop_Cam = false;
        }
        if (!return_bool)
        {
            float camera_step = camera_speed * Time.deltaTime;
            // MoveTowards never overshoots, so at 200 units per second a 0.02 s frame moves at
            // most 4 units.
            transform.position = Vector3.MoveTowards(transform.position, cam_target1.position, camera_step);
        }
        else
        {
            float return_step = return_speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, origin_point.position, return_step);
        }
    }
}
