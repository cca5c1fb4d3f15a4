/*
 * Replays the attached Animation's "reposo" clip every 2.3 seconds after a three-second delay.
 */
using UnityEngine;


public class bench_plauers : MonoBehaviour
{
    void Start()
    {
        InvokeRepeating("anim_play", 3, 2.3f);
    }
     
     void anim_play()
     {
        GetComponent<Animation>().Play("reposo");
     }
}
