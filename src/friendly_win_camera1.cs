/*
 * Glides the camera toward a final point and, on touching the object named "last cube", sets a
 * static flag asking for the dialog to be shown.
 */
using UnityEngine;

public class friendly_win_camera1 : MonoBehaviour
{
    public AudioClip blast_sound;
    private bool last_path_bool;
    private float camera_speed = 15f;
    public Transform cam_last_point;
    public GameObject blast1, blast2, blast3, blast4;
    public static bool show_dailog;
    // Use this for initialization
    void Start()
    {
        show_dailog = false;
    }

    // Update is called once per frame
    void Update()
    {
        float step;

        // Half of camera_speed, so 7.5 units per second.
        step = camera_speed * Time.deltaTime/2;
        transform.position = Vector3.MoveTowards(transform.position, cam_last_point.position, step);



        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "last cube")
        {
			UI.continue_1_bool = false;
			show_dailog = true;


		}


    }
}
