using UnityEngine;

public class RotateBall : MonoBehaviour {

    private float speed = 30.0f;
	
	// Update is called once per frame
	void Update () {
        // Spins about 30 degrees per second around the vertical axis, independent of frame rate.
        transform.Rotate(Vector3.up * Time.deltaTime * speed);
    }
}
