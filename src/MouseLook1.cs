/*
 * Mouse-driven look control: yaw follows horizontal mouse movement, and pitch builds up from
 * vertical movement and is clamped.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook1 : MonoBehaviour
{

	public enum RotationAxes
	{
		MouseXAndY,
		MouseX,
		MouseY
	}

	public RotationAxes axes = RotationAxes.MouseXAndY;

	public float sensitivityX = 15f;

	public float sensitivityY = 15f;

	public float minimumX = -360f;

	public float maximumX = 360f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	private float rotationY = 0f;

	private void Update()
	{
		if (axes == RotationAxes.MouseXAndY)
		{
			float num = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
			// Pitch is kept in its own field rather than read back from the transform, so the
			// clamp works on signed degrees; an axis value of 0.2 times 15 adds 3.
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			// Negated so moving the mouse up tilts the view up.
			transform.localEulerAngles = new Vector3(0f - rotationY, num, 0f);
		}
		else if (axes == RotationAxes.MouseX)
		{
			transform.Rotate(0f, Input.GetAxis("Mouse X") * sensitivityX, 0f);
		}
		else
		{
			rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp(rotationY, minimumY, maximumY);
			transform.localEulerAngles = new Vector3(0f - rotationY, transform.localEulerAngles.y, 0f);
		}
	}

	private void Start()
	{
		// Frozen so physics does not rotate the body against the mouse.
		if ((bool)GetComponent<Rigidbody>())
		{
			GetComponent<Rigidbody>().freezeRotation = true;
		}
	}
}
