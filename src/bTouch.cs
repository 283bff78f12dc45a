// bTouch: the touch manager; its buttons report each key frame by frame, and scripts read the key's press, release, state and axes.
using System.Collections.Generic;
using UnityEngine;

public static class bTouch
{
	/// <summary>
	/// One key's last frames and times. The state is unbroken while the finger has not left the button since it went down.
	/// </summary>
	class Key
	{
		public int touchFrame = -1, stateFrame = -1, downFrame = -1, upFrame = -1;
		public float downTime = float.NegativeInfinity, stateTime;
		public bool upState, upStateAtRelease, doubleTouch;
	}

	static Dictionary<string, Key> keys = new Dictionary<string, Key>();
	static Dictionary<string, string[]> axes = new Dictionary<string, string[]>();

	static Key Get(string key)
	{
		if (!keys.ContainsKey(key))
			keys[key] = new Key();
		return keys[key];
	}

	/// <summary>
	/// The key is held this frame; a frame held after one not held starts a press.
	/// </summary>
	public static void SetTouch(string key)
	{
		Key k = Get(key);
		if (k.touchFrame < Time.frameCount - 1)
		{
			k.downFrame = Time.frameCount;
			k.doubleTouch = Time.time - k.downTime <= 0.3f;
			k.downTime = Time.time;
		}
		k.touchFrame = Time.frameCount;
	}

	public static void SetTouchState(string key)
	{
		Key k = Get(key);
		if (k.stateFrame < Time.frameCount - 1)
			k.stateTime = Time.time;
		k.stateFrame = Time.frameCount;
	}

	/// <summary>
	/// The key is released this frame; the state set for this press is kept for the release and the next press starts without it.
	/// </summary>
	public static void SetTouchUp(string key)
	{
		Key k = Get(key);
		k.upFrame = Time.frameCount;
		k.upStateAtRelease = k.upState;
		k.upState = false;
	}

	public static void SetTouchUpState(string key, bool state)
	{
		Get(key).upState = state;
	}

	public static bool GetTouchDown(string key)
	{
		return Get(key).downFrame == Time.frameCount;
	}

	public static bool GetTouch(string key)
	{
		return Get(key).touchFrame == Time.frameCount;
	}

	public static bool GetTouchUp(string key)
	{
		return Get(key).upFrame == Time.frameCount;
	}

	public static bool GetTouchState(string key)
	{
		return Get(key).stateFrame == Time.frameCount;
	}

	public static bool GetTouchUpState(string key)
	{
		return GetTouchUp(key) && Get(key).upStateAtRelease;
	}

	/// <summary>
	/// The release of a press whose finger left the button.
	/// </summary>
	public static bool GetTouchUpState2(string key)
	{
		return GetTouchUp(key) && !Get(key).upStateAtRelease;
	}

	/// <summary>
	/// The first frame of a press that starts within 0.3 seconds of the one before.
	/// </summary>
	public static bool GetDoubleTouch(string key)
	{
		return GetTouchDown(key) && Get(key).doubleTouch;
	}

	public static float GetHoldTime(string key)
	{
		return Time.time - Get(key).downTime;
	}

	public static float GetHoldTimeState(string key)
	{
		return Time.time - Get(key).stateTime;
	}

	public static void SetAxis(string negative, string positive, string axis)
	{
		axes[axis] = new string[] { negative, positive };
	}

	/// <summary>
	/// +1 while only the positive key is held, -1 while only the negative one is, else 0.
	/// </summary>
	public static float GetAxis(string axis)
	{
		return (GetTouch(axes[axis][1]) ? 1 : 0) - (GetTouch(axes[axis][0]) ? 1 : 0);
	}

	public static float GetAxisState(string axis)
	{
		return (GetTouchState(axes[axis][1]) ? 1 : 0) - (GetTouchState(axes[axis][0]) ? 1 : 0);
	}
}
