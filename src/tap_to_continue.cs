/*
 * Loads the scene at build index 8 once any key is down.
 */
using UnityEngine;

public class tap_to_continue : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	void Update () {
	}

	void OnGUI () {
		if (Input.anyKey) {
			Application.LoadLevel(8);
		}
	}
}
