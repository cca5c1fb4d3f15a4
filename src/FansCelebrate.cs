/*
 * Makes the crowd celebrate when a ball enters this trigger. It plays the audio clip once, then
 * switches the referenced fan and every Fan-tagged object to the celebrating state and animation.
 */
using UnityEngine;

public class FansCelebrate : MonoBehaviour {
	public GameObject fan1;
	public FanScript fan;
	GameObject[] fans;
	public AudioClip audioClip;
	AudioSource audioSource;

	// Use this for initialization
	void Start () {
		// Collected once at start, so fans created later are not included.
		fans = GameObject.FindGameObjectsWithTag ("Fan");
		audioSource = GetComponent<AudioSource> ();
	}
	
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Ball") {
			audioSource.GetComponent<AudioSource> ().PlayOneShot (audioClip, 1);
			fan.state = FanScript.Fan_State.CELEBRATING;
			foreach(GameObject innerFan in fans) {
				innerFan.gameObject.GetComponent<Animation> ().Play ("celebrate");
				innerFan.GetComponent<FanScript> ().state = FanScript.Fan_State.CELEBRATING;
				fan.state = FanScript.Fan_State.CELEBRATING;
			}

		} 
	}
}
