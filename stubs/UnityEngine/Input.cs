// Stands in for the Unity engine's time, screen, input and GUI: the host sets the input, the player loop moves it on.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time;
		public static int frameCount;
	}

	public static class Screen
	{
		public const int width = 800, height = 480;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public class Gyroscope
	{
		public Vector3 rotationRateUnbiased;
	}

	/// <summary>Positions count in pixels from the bottom left. The first finger also drives the mouse, as on the phone.</summary>
	public static class Input
	{
		public static List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition, acceleration;
		public static Gyroscope gyro = new Gyroscope();
		static bool mouseHeld, mouseDown, mouseUp;

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

		/// <summary>The host's mouse: the left button goes down or up at a position.</summary>
		public static void SetMouse(bool down, Vector3 position)
		{
			mousePosition = position;
			mouseDown |= down && !mouseHeld;
			mouseUp |= !down && mouseHeld;
			mouseHeld = down;
		}

		/// <summary>The host's finger: a new one begins, a known one moves, rests or ends.</summary>
		public static void SetTouch(int fingerId, TouchPhase phase, Vector2 position)
		{
			var touch = new Touch { fingerId = fingerId, phase = phase, position = position };
			int i = touches.FindIndex(t => t.fingerId == fingerId);
			if (i < 0)
				touches.Add(touch);
			else
			{
				touch.deltaPosition = position - touches[i].position;
				touches[i] = touch;
			}
			if (touches[0].fingerId == fingerId)
				SetMouse(phase != TouchPhase.Ended && phase != TouchPhase.Canceled, position);
		}

		/// <summary>After a frame: a new or moved finger rests, a lifted one goes, the mouse's press and release are over.</summary>
		internal static void Next()
		{
			touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touches.Count; i++)
				touches[i] = new Touch { fingerId = touches[i].fingerId, phase = TouchPhase.Stationary, position = touches[i].position };
			mouseDown = mouseUp = false;
		}
	}

	public static class GUI
	{
		/// <summary>Clicked in the frame the left button comes up inside the rectangle, whose y counts from the top.</summary>
		public static bool Button(Rect position, string text) =>
			Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour { }

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
