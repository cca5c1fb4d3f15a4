/*
 * Plays the save clip once at full volume when an object tagged "Ball" enters this object's
 * trigger.
 */
using UnityEngine;

public class PlaySaveSound : MonoBehaviour {

    public AudioClip saveSound;
    AudioSource audioSource;

    // Use this for initialization
    void Start () {
        audioSource = GetComponent<AudioSource>();
    }
	
	void OnTriggerEnter (Collider other)
    {

        if (other.gameObject.tag == "Ball")
        {
            audioSource.GetComponent<AudioSource>().PlayOneShot(saveSound, 1f);
        }

    }
}
