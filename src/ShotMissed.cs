/*
 * Plays the miss clip at 0.7 volume when an object tagged "Ball" enters this trigger.
 */
using UnityEngine;

public class ShotMissed : MonoBehaviour
{

    public AudioClip missSound;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Ball")
        {
            GetComponent<AudioSource>().PlayOneShot(missSound, 0.7f);
        }
    }
}
