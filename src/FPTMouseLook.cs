/*
 * Turns the object from the touch rotation deltas in FPTouchControllerValue.Rotation: yaw about y,
 * pitch about x, or both, as axes selects.
 */
using UnityEngine;

public class FPTMouseLook : MonoBehaviour
{
	public enum RotationAxes { MouseXAndY= 0, MouseX = 1, MouseY = 2 }
	public RotationAxes axes = RotationAxes.MouseXAndY;
	
	private float rotationY = 0F;

	public float minimumX = -360F;
	public float maximumX = 360F;

	public float minimumY = -60F;
	public float maximumY = 60F;

	void Update ()
	{
		if (axes == RotationAxes.MouseXAndY)
		{
			float rotationX = transform.localEulerAngles.y + FPTouchControllerValue.Rotation.x;
			
			rotationY += FPTouchControllerValue.Rotation.y;
			// Pitch builds up in rotationY instead of being read back from the transform, and
			// clamping keeps it between minimumY and maximumY; e.g. 55 plus a delta of 10 gives
			// 60.
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
			
			transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
		}
		else if (axes == RotationAxes.MouseX)
		{
			transform.Rotate(0, FPTouchControllerValue.Rotation.x, 0);
		}
		else
		{
			rotationY += FPTouchControllerValue.Rotation.y;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);

			transform.localEulerAngles = new Vector3(-rotationY, transform.localEulerAngles.y, 0);
		}
	}
	
	void Start ()
	{
		// Make the rigid body not change rotation
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
	}
}
