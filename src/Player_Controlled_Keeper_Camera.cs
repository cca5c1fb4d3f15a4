using UnityEngine;

public class Player_Controlled_Keeper_Camera : MonoBehaviour {

    public Transform target;
	
	// Update is called once per frame
	void Update () {

        // Re-aimed every frame so the camera follows a moving target.
        transform.LookAt(target.position);
    }
}
