// Stand-in for the Unity engine (no registry serves it): screen, time, log, GUI, scene loading,
// sound, animation and lines. Nothing is drawn or heard; what a host reads is kept instead: the
// clips played, the clip playing, the line's points.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		// Host-only setters for the screen size in pixels.
		public static int width = 480;
		public static int height = 800;
		public static int sleepTimeout;
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	// The engine's log is standard error.
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Application
	{
		// Carried out at the end of the frame, through the host's table of scenes.
		public static void LoadLevel(string name)
		{
			Host.pendingLevel = name;
		}

		public static bool CanStreamedLevelBeLoaded(string levelName)
		{
			return Host.scenes.ContainsKey(levelName);
		}
	}

	public class GUISkin : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public static class GUI
	{
		public static GUISkin skin;

		// True when, in this frame, mouse button 0 went up at a point inside the rect. GUI space runs
		// from the top left, scaled by GUIUtility.ScaleAroundPivot.
		public static bool Button(Rect position, string text)
		{
			return Input.GetMouseButtonUp(0) && position.Contains(GUIUtility.ToGUI(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)));
		}

		// There is no renderer.
		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}

	public static class GUIUtility
	{
		static Vector2 scale = new Vector2(1, 1), offset;

		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			offset = new Vector2(pivotPoint.x + scale.x * (offset.x - pivotPoint.x), pivotPoint.y + scale.y * (offset.y - pivotPoint.y));
			GUIUtility.scale = new Vector2(scale.x * GUIUtility.scale.x, scale.y * GUIUtility.scale.y);
		}

		// Each OnGUI starts from the unscaled screen.
		internal static void ResetMatrix()
		{
			scale = new Vector2(1, 1);
			offset = Vector2.zero;
		}

		internal static Vector2 ToGUI(Vector2 screen)
		{
			return new Vector2((screen.x - offset.x) / scale.x, (screen.y - offset.y) / scale.y);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Vector2 pixelOffset;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		// Inside pixelInset moved by the object's position times the screen size.
		public bool HitTest(Vector3 screenPosition)
		{
			Rect r = pixelInset;
			r.x += transform.position.x * Screen.width;
			r.y += transform.position.y * Screen.height;
			return r.Contains(screenPosition);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		// Host-only reading: the clips played, in order.
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public enum WrapMode
	{
		Loop = 2
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		// Host-only reading: the clip that the last CrossFade turned to.
		public string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}

		public AnimationState this[string name]
		{
			get {
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			Shader shader = new Shader();
			shader.name = name;
			return shader;
		}
	}

	public class Material : Object
	{
		public Shader shader;
		public Texture mainTexture;

		public Material(Shader shader)
		{
			this.shader = shader;
		}
	}

	public class LineRenderer : Component
	{
		public Material material;
		// Host-only reading: the line's points as set.
		public Vector3[] positions = new Vector3[0];
		public float startWidth, endWidth;

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetVertexCount(int count)
		{
			Array.Resize(ref positions, count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class RPC : Attribute
	{
	}
}
