/*
 * Makes the goalkeeper dive when a fast, non-kinematic ball enters this trigger moving against the
 * keeper's facing. This trigger's own tag picks the left or right dive state and animation.
 */
using UnityEngine;

public class GoalKeeperJump2 : MonoBehaviour {
	public GoalKeeper_Script2 goalKeeper;
	void OnTriggerEnter(Collider other){
		if (other.tag == "Ball") {
			Vector3 divers = goalKeeper.transform.forward;
			Vector3 ballVector = other.gameObject.GetComponent<Rigidbody>().velocity;
			ballVector.Normalize();
			// Acos yields 0 to pi radians, and 57 roughly converts that to degrees. A ball moving
			// straight at the keeper gives a dot of -1, pi radians, about 179, and passes the
			// greater-than-90 test.
			float angle = Mathf.Acos(Vector3.Dot(divers, ballVector)) * 57;
			if(angle > 90 && angle < 270){
				// Slow rolls at 5 units per second or less, and kinematic balls, never start a
				// dive.
				if(other.gameObject.GetComponent<Rigidbody>().velocity.magnitude > 5 && !other.gameObject.GetComponent<Rigidbody>().isKinematic){
					if(tag == "GoalKeeper_Jump_Left")
                    {
						goalKeeper.state = GoalKeeper_Script2.GoalKeeper_State.JUMP_LEFT;
						goalKeeper.gameObject.GetComponent<Animation>().Play("playerDiveLeftHigh");
					}
					if(tag == "GoalKeeper_Jump_Right"){
						goalKeeper.state = GoalKeeper_Script2.GoalKeeper_State.JUMP_RIGHT;
						goalKeeper.gameObject.GetComponent<Animation>().Play("playerDiveRight");
					}
				}	
			}
		}
	}
}
