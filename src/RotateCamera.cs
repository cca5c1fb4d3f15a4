using UnityEngine;

public class RotateCamera : MonoBehaviour {

    GameObject centerCircle;

    private float speed = 2.0f;

    // Use this for initialization
    void Start () {
        centerCircle = GameObject.Find("CenterCircle");
    }
	
	// Update is called once per frame
	void Update () {
        transform.LookAt(centerCircle.transform);
        // Sliding sideways while looking at the center each frame moves the camera in a circle, at
        // 2 units per second.
        transform.Translate(Vector3.right * Time.deltaTime * speed);
	}
}
