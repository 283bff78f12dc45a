// FPTouchControllerValue: what FPTouchController read this frame, for the player's scripts.
using UnityEngine;

public static class FPTouchControllerValue
{
	/// <summary>x sideways, y forward; its length is at most 1.</summary>
	public static Vector2 Joystick;
	/// <summary>Degrees this frame: x turns right, y looks up.</summary>
	public static Vector2 Rotation;
}
