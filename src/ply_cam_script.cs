/*
 * Moves this object quickly toward a target, then slowly back to a return point, showing effects
 * for the first nine seconds. Start begins the first cycle, and setting Goal_Script.once_ply_Cam
 * starts another from Update. The static return_bool picks the destination each frame.
 */
using UnityEngine;

public class ply_cam_script : MonoBehaviour
{
    public float camera_speed = 200f;
    private float return_speed = 30f;
    public Transform cam_target1;
    public static bool return_bool;
    public Transform return_point;
    public GameObject ply_effect;
    public GameObject ply_effect2;

    void Start()
    {
        ply_effect.SetActive(true);
        // The timers end the outward run after 9 seconds and show the second effect after 1
        // second.
        Invoke("deactive", 9f);
        Invoke("active", 1f);
        return_bool = false;
    }
    void deactive()
    {
        Goal_Script.once_ply_Cam = false;
        ply_effect.SetActive(false);
        ply_effect2.SetActive(false);
        return_bool = true;
    }
    void active()
    {
        ply_effect2.SetActive(true);
    }
    void Update()
    {
        if (Goal_Script.once_ply_Cam)
        {
            ply_effect.SetActive(true);
            Invoke("deactive", 9f);
            Invoke("active", 1f);
            return_bool = false;
            // Resetting the flag here keeps each request from restarting the cycle on every frame.
            Goal_Script.once_ply_Cam = false;
        }
        if (!return_bool)
        {
            float camera_step = camera_speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, cam_target1.position, camera_step);
        }
        else
        {
            float return_step = return_speed * Time.deltaTime;
            // At 30 units per second the return is much slower than the 200 units per second
            // outward move.
            transform.position = Vector3.MoveTowards(transform.position, return_point.position, return_step);
        }
    }
}
