// FPTouchController: turns the fingers, the phone's tilt or its gyroscope into FPTouchControllerValue every frame.
using UnityEngine;

public class FPTouchController : MonoBehaviour
{
	public enum JoystickEnum { Dynamic, Static, Acceleration }
	public enum RotationEnum { Classic, Joystick, Acceleration, Gyroscope }

	static JoystickEnum joystickType = JoystickEnum.Dynamic;
	static RotationEnum rotationType = RotationEnum.Classic;

	public float Radius = 80f;
	public Vector2 StaticJoystick = new Vector2(120, 120);
	public Vector2 RotationJoystick = new Vector2(680, 120);
	/// <summary>Degrees a pixel of a Classic swipe.</summary>
	public float Sensitivity = 0.2f;
	/// <summary>Degrees a second at full tilt or full stick.</summary>
	public float RotationSpeed = 90f;

	private int moveID = -1;
	private int rotateID = -1;
	private Vector2 moveCenter;

	public static void SetJoystickType(JoystickEnum type)
	{
		joystickType = type;
	}

	public static void SetRotationType(RotationEnum type)
	{
		rotationType = type;
	}

	/// <summary>
	/// A finger that comes down on the left half moves, one on the right half turns; with no finger both are zero.
	/// </summary>
	void Update()
	{
		Vector2 joystick = Vector2.zero;
		Vector2 rotation = Vector2.zero;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began)
			{
				if (touch.position.x < Screen.width / 2)
				{
					moveID = touch.fingerId;
					moveCenter = joystickType == JoystickEnum.Static ? StaticJoystick : touch.position;
				}
				else
				{
					rotateID = touch.fingerId;
				}
			}

			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				if (touch.fingerId == moveID)
					moveID = -1;
				if (touch.fingerId == rotateID)
					rotateID = -1;
			}
			else if (touch.fingerId == moveID)
			{
				joystick = Stick(touch.position, moveCenter);
			}
			else if (touch.fingerId == rotateID)
			{
				if (rotationType == RotationEnum.Classic)
					rotation = touch.deltaPosition * Sensitivity;
				else if (rotationType == RotationEnum.Joystick)
					rotation = Stick(touch.position, RotationJoystick) * RotationSpeed * Time.deltaTime;
			}
		}

		Vector2 tilt = Vector2.ClampMagnitude(Input.acceleration, 1);
		if (joystickType == JoystickEnum.Acceleration)
			joystick = tilt;
		if (rotationType == RotationEnum.Acceleration)
			rotation = tilt * RotationSpeed * Time.deltaTime;
		else if (rotationType == RotationEnum.Gyroscope)
			rotation = new Vector2(-Input.gyro.rotationRateUnbiased.y, Input.gyro.rotationRateUnbiased.x) * Mathf.Rad2Deg * Time.deltaTime;

		FPTouchControllerValue.Joystick = joystick;
		FPTouchControllerValue.Rotation = rotation;
	}

	/// <summary>
	/// The finger's offset from the stick's centre over its radius, at most 1 long.
	/// </summary>
	Vector2 Stick(Vector2 position, Vector2 center)
	{
		return Vector2.ClampMagnitude((position - center) / Radius, 1);
	}
}
