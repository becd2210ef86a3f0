// Stand-in for the Unity engine (no registry serves it): what the engine does as the host. It
// runs the frames, calls the scripts' messages by name whatever their access, runs coroutines,
// copies objects, and loads scenes from a table that the host program fills.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// Host-only: the builder of each scene that Application.LoadLevel can open, by name.
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static string pendingLevel;
		static int frame;
		static List<Routine> routines = new List<Routine>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int resumeFrame;
		}

		// Host-only: a prefab gets no messages and is not found; Instantiate puts a copy into the scene.
		public static void KeepAsPrefab(GameObject prefab)
		{
			Remove(prefab, false);
		}

		// Host-only: one frame of 0.02 s. A level asked for before or during it is loaded at its end.
		public static void Step()
		{
			LoadPending();
			frame++;
			Send("FixedUpdate");
			foreach (GameObject go in objects.ToArray()) {
				Rigidbody body = go.rigidbody;
				if (go.active && body)
					body.Move();
			}
			Send("Update");
			foreach (Routine routine in routines.ToArray())
				if (routine.resumeFrame <= frame)
					Resume(routine);
			Send("OnGUI");
			Send("OnPreCull");
			Input.EndFrame();
			LoadPending();
		}

		static void LoadPending()
		{
			if (pendingLevel == null)
				return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				Remove(go, true);
			routines.Clear();
			scenes[level]();
		}

		// The enabled behaviours of active objects; each starts before its first message.
		static void Send(string message)
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (!b || !b.enabled || !go || !go.active)
						continue;
					if (!b.started) {
						b.started = true;
						Call(b, "Start");
					}
					if (message == "OnPreCull" && !go.GetComponent<Camera>())
						continue;
					GUIUtility.ResetMatrix();
					Call(b, message);
				}
		}

		// A message returning IEnumerator runs as a coroutine; an exception is logged and the frame goes on.
		internal static void Call(Component c, string message, params object[] args)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (ReferenceEquals(b, null))
				return;
			MethodInfo method = Find(b.GetType(), message, args.Length);
			if (method == null)
				return;
			try {
				IEnumerator routine = method.Invoke(b, args) as IEnumerator;
				if (routine != null)
					StartCoroutine(b, routine);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}

		static MethodInfo Find(Type type, string message, int count)
		{
			string key = type.FullName + "." + message + "/" + count;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == message && m.GetParameters().Length == count)
						found = m;
			methods[key] = found;
			return found;
		}

		// Runs to the first yield at once.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine();
			routine.owner = owner;
			routine.body = body;
			Resume(routine);
		}

		// WaitForSeconds resumes once that many seconds of frames have passed, null on the next
		// frame; a coroutine ends with its object.
		static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.owner || !routine.owner.gameObject)
				return;
			try {
				if (!routine.body.MoveNext())
					return;
			} catch (Exception e) {
				Debug.Log(e);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeFrame = frame + (wait == null ? 1 : (int)Math.Ceiling(wait.seconds / Time.deltaTime - 0.001));
			routines.Add(routine);
		}

		internal static void Remove(GameObject go, bool destroy)
		{
			objects.Remove(go);
			if (destroy) {
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			foreach (Transform child in go.transform.children)
				Remove(child.gameObject, destroy);
		}

		// Instantiate: the object with its children and components and their field values; references
		// inside the copied tree point at the copies. Given a component, it returns the copy's.
		internal static Object Copy(Object original, Vector3 position, Quaternion? rotation)
		{
			GameObject source = original as GameObject;
			if (ReferenceEquals(source, null))
				source = ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, position - source.transform.position, copies);
			copy.name = source.name + "(Clone)";
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			foreach (Object o in copies.Values) {
				Component c = o as Component;
				if (ReferenceEquals(c, null) || c is Transform)
					continue;
				foreach (FieldInfo f in Fields(c.GetType())) {
					Object value = f.GetValue(c) as Object;
					if (!ReferenceEquals(value, null) && copies.ContainsKey(value))
						f.SetValue(c, copies[value]);
				}
				Call(c, "Awake");
			}
			return copies[original];
		}

		static GameObject CopyTree(GameObject source, Vector3 shift, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.position = source.transform.position + shift;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			foreach (Component c in source.components) {
				if (c is Transform)
					continue;
				Component k = (Component)Activator.CreateInstance(c.GetType());
				k.gameObject = copy;
				copy.components.Add(k);
				copies[c] = k;
				foreach (FieldInfo f in Fields(c.GetType()))
					f.SetValue(k, f.GetValue(c));
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, shift, copies).transform.parent = copy.transform;
			return copy;
		}

		// The fields of a component's own type and its bases below Component.
		static List<FieldInfo> Fields(Type type)
		{
			List<FieldInfo> fields = new List<FieldInfo>();
			for (Type t = type; t != typeof(Component); t = t.BaseType)
				fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
			return fields;
		}
	}
}
