/*
 * Each frame copies the wind zone object's world rotation onto this object.
 */
using UnityEngine;

public class WindDirectionScript : MonoBehaviour 
{
	public GameObject windzone;
	void Update () 
	{
		transform.rotation = windzone.transform.rotation;
	}
}
