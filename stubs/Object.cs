// Stand-in for the Unity engine (no registry serves it): the scene's objects and components,
// written from what the scripts in src/ call. Positions are world positions; a parent is the
// hierarchy only.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// False when null or destroyed, as in the engine.
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return ReferenceEquals(this, o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// A GameObject leaves the scene with its children; a component leaves its object.
		public static void Destroy(Object o)
		{
			// Removal here takes effect at once, within the same frame, whereas Unity holds back
			// the actual destruction until after the current update loop.
			GameObject go = o as GameObject;
			if (!ReferenceEquals(go, null)) {
				go.transform.parent = null;
				Host.Remove(go, true);
				return;
			}
			Component c = (Component)o;
			c.gameObject.components.Remove(c);
			c.destroyed = true;
		}

		public static Object Instantiate(Object original)
		{
			return Host.Copy(original, original is GameObject ? ((GameObject)original).transform.position : ((Component)original).transform.position, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Copy(original, position, rotation);
		}

		// The components of that type on active objects, in an array of that very type.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (GameObject go in Host.objects)
				if (go.active)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c))
							found.Add(c);
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			// Names are matched whole; Unity's Find also takes a path of parent names joined by
			// slashes, which here matches only an object bearing that exact name.
			foreach (GameObject go in Host.objects)
				if (go.active && go.name == name)
					return go;
			return null;
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// Awake runs at once.
		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			components.Add(c);
			Host.Call(c, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		// The object itself first, then its children.
		public Component GetComponentInChildren(Type type)
		{
			// The active state of the object and its children is not checked here, whereas Unity's
			// GetComponentInChildren returns a component only from an active object unless told to
			// include inactive ones.
			Component found = GetComponent(type);
			foreach (Transform child in transform.children)
				if (!found)
					found = child.gameObject.GetComponentInChildren(type);
			return found;
		}

		// As the physics engine delivers contacts: every script on the object that has the message.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				Host.Call(c, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		// Each looked up when read, so a component added or destroyed later is seen.
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void StartCoroutine(System.Collections.IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Quaternion turn = Quaternion.identity;
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Normalised when set: scripts write raw components into it.
		public Quaternion rotation { get { return turn; } set { turn = value.Normalized(); } }

		public Vector3 eulerAngles { get { return turn.eulerAngles; } set { turn = Quaternion.Euler(value.x, value.y, value.z); } }

		public Vector3 forward { get { return turn * Vector3.forward; } set { rotation = Quaternion.LookRotation(value, Vector3.up); } }

		public Vector3 up { get { return turn * Vector3.up; } }

		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (parentTransform)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value)
					value.children.Add(this);
			}
		}

		public void Translate(float x, float y, float z)
		{
			position += turn * new Vector3(x, y, z);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Transform target, Vector3 worldUp)
		{
			Look(target.position, worldUp);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Look(worldPosition, Vector3.up);
		}

		void Look(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude > 0)
				rotation = Quaternion.LookRotation(direction, worldUp);
		}

		public Vector3 InverseTransformPoint(float x, float y, float z)
		{
			// Only the turn and position are undone, not localScale, whereas Unity's
			// InverseTransformPoint also divides out the scale.
			return Quaternion.Inverse(turn) * (new Vector3(x, y, z) - position);
		}
	}
}
