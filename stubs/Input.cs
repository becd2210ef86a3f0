// Stand-in for the Unity engine (no registry serves it): the device's input, which the host sets
// between frames (touches, mouse, keys, tilt), and the device's vibrator, which counts its calls.
using System;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		// Host-only setters: the touches, the tilt, the mouse in screen pixels from the bottom left,
		// whether mouse button 0 is held, and the keys held. They last until the host changes them.
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static KeyCode[] keysHeld = new KeyCode[0];
		static bool mouseWasHeld;
		static KeyCode[] keysWereHeld = new KeyCode[0];

		public static int touchCount { get { return touches.Length; } }

		// Out of range throws, as on the device.
		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseHeld && !mouseWasHeld;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !mouseHeld && mouseWasHeld;
		}

		public static bool GetButtonDown(string buttonName)
		{
			return buttonName == "Fire1" && GetMouseButtonDown(0);
		}

		public static bool GetButtonUp(string buttonName)
		{
			return buttonName == "Fire1" && GetMouseButtonUp(0);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Array.IndexOf(keysHeld, key) >= 0 && Array.IndexOf(keysWereHeld, key) < 0;
		}

		internal static void EndFrame()
		{
			mouseWasHeld = mouseHeld;
			keysWereHeld = keysHeld;
		}
	}

	public enum iPhoneTouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct iPhoneTouch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public iPhoneTouchPhase phase;
	}

	// The older input API: the same touches.
	public static class iPhoneInput
	{
		public static iPhoneTouch[] touches
		{
			get {
				iPhoneTouch[] result = new iPhoneTouch[Input.touches.Length];
				for (int i = 0; i < result.Length; i++) {
					result[i].position = Input.touches[i].position;
					result[i].deltaPosition = Input.touches[i].deltaPosition;
					result[i].phase = (iPhoneTouchPhase)Input.touches[i].phase;
				}
				return result;
			}
		}
	}

	public static class iPhoneUtils
	{
		// Host-only reading: how many times the device has vibrated.
		public static int vibrations;

		public static void Vibrate()
		{
			vibrations++;
		}
	}
}
