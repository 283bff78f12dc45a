/*
 * Drives a CharacterController each frame from the touch joystick value. It rebuilds horizontal
 * velocity only while grounded or jumping, and otherwise lets gravity build up.
 */
using UnityEngine;

public class FPTController : MonoBehaviour
{
	public float speed = 6.0f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	private Vector3 moveDirection = Vector3.zero;

	void Update()
	{
		CharacterController controller = GetComponent(typeof(CharacterController)) as CharacterController;
		if (controller.isGrounded || GetComponent<Jump>().jumping)
		{
			moveDirection = new Vector3(FPTouchControllerValue.Joystick.x, 0, FPTouchControllerValue.Joystick.y);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= speed;
		}
		// Gravity is subtracted every frame, so fall speed keeps growing while airborne; e.g. 20 ×
		// 0.02 s removes 0.4 per frame.
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
	}
}
