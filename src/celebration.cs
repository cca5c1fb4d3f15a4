/*
 * Moves its object toward cam_last_point every frame and, on touching an object named "last cube",
 * stores "switch_came" as "true" and raises the static camera_Switch flag, which camera_control
 * polls.
 */
using UnityEngine;

public class celebration : MonoBehaviour
{
    public AudioClip blast_sound;
    public AudioClip high_arina;
    public Transform cam_last_point;
    float camera_speed = 8;
    public static bool camera_Switch;
    bool last_path_bool;
    int i;
    bool collide_bool;
    bool last_point_bool;

    // Start is called before the first frame update
    void Start()
    {
        camera_speed = 12;
        // PlayerPrefs persists between runs, so this clears any earlier "true".
        PlayerPrefs.SetString("switch_came", "false");
        last_path_bool = false;
        last_point_bool = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // With camera_speed 12 this is 6 units per second, and MoveTowards never overshoots the
        // target.
        float step = camera_speed * Time.deltaTime/2;
        transform.position = Vector3.MoveTowards(transform.position , cam_last_point.position, step);
    }
   
    

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "last cube")
        {
            PlayerPrefs.SetString("switch_came", "true");
            camera_Switch = true;
        }
    }

    
}
