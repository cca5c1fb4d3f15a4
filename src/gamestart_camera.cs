/*
 * Drives a camera through a fixed chain of waypoints, using trigger objects named "1st" to "5th"
 * to pick the next target. Update moves the camera toward assign_path unless collide_bool is set.
 * Each trigger plays sound, turns the camera, shows a blast object, pauses movement briefly by
 * invoking enable_it later, and swaps in the next target. After "5th" the camera holds still and
 * all players and referees are activated once. Fifteen seconds later last_path sends it at half
 * speed toward cam_last_point, where "last cube" loads scene index 10.
 */
using UnityEngine;

public class gamestart_camera : MonoBehaviour
{
    public AudioClip blast_sound;
    public AudioClip high_arina;
    private bool last_path_bool;
    private int i;
    private float camera_speed = 15f;
    public Transform cam_target1, cam_target2, cam_target3, cam_target4, cam_target5, cam_last_point;
    private Transform assign_path;
    public GameObject blast1, blast2, blast3, blast4, goalkeeper, ply_0, ply_1, ply_2, ply_3, ply_4, ply_5, ply_6, ply_7, ply_8, ply_9, goalkeeper_oop, OOp_0, OOp_1, OOp_2, OOp_3, OOp_4, OOp_5, OOp_6, OOp_7, OOp_8, OOp_9, ref_1, ref_2, ref_3;
    /// <summary>
    /// collide_bool pauses waypoint travel, control_bool asks for one increment of i, and
    /// last_point_bool asks for a one-time activation of the player objects.
    /// </summary>
    private bool control_bool, collide_bool, last_point_bool;
    // Use this for initialization
    void Start()
    {
        last_path_bool = false;
        last_point_bool = false;
        collide_bool = false;

        i = 1;
        control_bool = false;
        // Travel starts toward the first waypoint, and triggers advance assign_path from here.
        assign_path = cam_target1;
    }

    // Update is called once per frame
    void Update()
    {
        if (last_point_bool)
        {
            ref_1.SetActive(true);
            ref_2.SetActive(true);
            ref_3.SetActive(true);
            goalkeeper.SetActive(true);
            ply_0.SetActive(true);
            ply_1.SetActive(true);
            ply_2.SetActive(true);
            ply_3.SetActive(true);
            ply_4.SetActive(true);
            ply_5.SetActive(true);
            ply_6.SetActive(true);
            ply_7.SetActive(true);
            ply_8.SetActive(true);
            ply_9.SetActive(true);
            goalkeeper_oop.SetActive(true);
            OOp_0.SetActive(true);
            OOp_1.SetActive(true);
            OOp_2.SetActive(true);
            OOp_3.SetActive(true);
            OOp_4.SetActive(true);
            OOp_5.SetActive(true);
            OOp_6.SetActive(true);
            OOp_7.SetActive(true);
            OOp_8.SetActive(true);
            OOp_9.SetActive(true);
            // Cleared at once so the activation runs in a single frame only.
            last_point_bool = false;

        }
        if (last_path_bool)
        {
            float step;

            // Half speed, 7.5 units per second with camera_speed at 15.
            step = camera_speed * Time.deltaTime/2;
            transform.position = Vector3.MoveTowards(transform.position, cam_last_point.position, step);
        }
        if (control_bool)
        {
            // control_bool is set only by the "5th" trigger, so this runs once and takes i from 1
            // to 2.
            i = i + 1;

            control_bool = false;
        }
        // All five branches move toward assign_path the same way, so the target comes from
        // assign_path, not i; i set to 6 in last_path skips them all. After "5th" collide_bool is
        // never cleared, so this block stays idle.
        if (collide_bool == false)
        {
            if (i == 1)
            {
                float step;
                
                    // At 15 units per second, one frame at 60 fps moves 0.25 units, and
                    // MoveTowards never overshoots the target.
                    step = camera_speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, assign_path.position, step);
                
            }
            else if (i == 2)
            {
                float step;
                
                    step = camera_speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, assign_path.position, step);
                
            }
            else if (i == 3)
            {
                float step;
                
                    step = camera_speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, assign_path.position, step);
                
            }
            else if (i == 4)
            {
                float step;
                
                    step = camera_speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, assign_path.position, step);
                
            }
            else if (i == 5)
            {
                float step;
                
                    step = camera_speed * Time.deltaTime;
                    transform.position = Vector3.MoveTowards(transform.position, assign_path.position, step);
                
            }
        }

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "1st")
        {
            GetComponent<AudioSource>().Play(500);
            GetComponent<AudioSource>().PlayOneShot(blast_sound);
            // Rotate adds Euler degrees to the current orientation; quaternion components lie in
            // -1..1, so the y value here comes to about -25.
            this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y - 25, this.gameObject.transform.rotation.z);
            blast1.SetActive(true);
            collide_bool = true;
            // Movement resumes after 2 seconds, when enable_it clears collide_bool.
            Invoke("enable_it", 2);

            assign_path = cam_target2;
        }
        if (other.gameObject.name == "2nd")
        {
            GetComponent<AudioSource>().Play(500);
            GetComponent<AudioSource>().PlayOneShot(blast_sound);
            this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y - 40, this.gameObject.transform.rotation.z);
            blast2.SetActive(true);
            collide_bool = true;
            Invoke("enable_it", 1);

            assign_path = cam_target3;
        }
        if (other.gameObject.name == "3rd")
        {
            GetComponent<AudioSource>().Play(500);
            GetComponent<AudioSource>().PlayOneShot(blast_sound);
            this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y - 140, this.gameObject.transform.rotation.z);
            blast3.SetActive(true);
            collide_bool = true;
            Invoke("enable_it", 1);

            assign_path = cam_target4;
        }
        if (other.gameObject.name == "4th")
        {
            GetComponent<AudioSource>().Play(500);
            GetComponent<AudioSource>().PlayOneShot(blast_sound);
            blast4.SetActive(true);
            this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y - 35, this.gameObject.transform.rotation.z);
            Invoke("enable_it", 1);
            collide_bool = true;

            assign_path = cam_target5;
        }
        if (other.gameObject.name == "5th")
        {
            // No enable_it is scheduled here, so waypoint travel stops and last_path takes over
            // after 15 seconds.
            control_bool = true;
            GetComponent<AudioSource>().Play(5000000);
            GetComponent<AudioSource>().PlayOneShot(high_arina);
            last_point_bool = true;
            this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y + 140, this.gameObject.transform.rotation.z);
            Invoke("last_path", 15);
            collide_bool = true;
        }
        if (other.gameObject.name == "last cube")
        {

            Application.LoadLevel(10);


        }

    }
    void last_path()
    {
        GetComponent<AudioSource>().PlayOneShot(high_arina);
        this.gameObject.transform.Rotate(this.gameObject.transform.rotation.x, this.gameObject.transform.rotation.y + 80, this.gameObject.transform.rotation.z);
        // i at 6 matches no branch in Update, so only the last_path_bool move runs.
        i = 6;
        last_path_bool = true;
    }
    void enable_it()
    {
        collide_bool = false;

    }
}
