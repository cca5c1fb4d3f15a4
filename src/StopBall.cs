/*
 * Stops any object tagged "Ball" that collides with this one by setting its Rigidbody velocity to
 * zero. Its angular velocity is left unchanged, so it may keep spinning.
 */
using UnityEngine;

public class StopBall : MonoBehaviour {


    private GameObject ball;
    private Vector3 stopBall;

    // Use this for initialization
    void Start () {
        ball = GameObject.Find("Ball");
        stopBall = new Vector3(0f, 0f, 0f);
    }
	
	void OnCollisionEnter (Collision other) {

		if (other.gameObject.tag == "Ball")
		{
            other.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(stopBall.x, stopBall.y, stopBall.z);
		}


    }
}
