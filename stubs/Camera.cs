// Stand-in for the Unity engine (no registry serves it): a camera is only its projection, a
// perspective of 60 degrees from its transform over the screen. Nothing is rendered.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		const float fieldOfView = 60, near = 0.3f, far = 1000;
		bool projectionSet;
		Matrix4x4 projection;

		// The camera on the active object tagged "MainCamera".
		public static Camera main
		{
			get {
				foreach (GameObject go in Host.objects)
					if (go.active && go.tag == "MainCamera" && go.GetComponent<Camera>())
						return go.GetComponent<Camera>();
				return null;
			}
		}

		static float tan { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }

		static float aspect { get { return (float)Screen.width / Screen.height; } }

		public Matrix4x4 projectionMatrix
		{
			get {
				if (projectionSet)
					return projection;
				float f = 1 / tan;
				return Matrix4x4.FromRows(
					f / aspect, 0, 0, 0,
					0, f, 0, 0,
					0, 0, -(far + near) / (far - near), -2 * far * near / (far - near),
					0, 0, -1, 0);
			}
			set {
				projection = value;
				projectionSet = true;
			}
		}

		// Camera space looks down -z, as in the engine.
		public Matrix4x4 worldToCameraMatrix
		{
			get {
				Quaternion turn = transform.rotation;
				Vector3 r = turn * Vector3.right, u = turn * Vector3.up, f = turn * Vector3.forward, p = transform.position;
				return Matrix4x4.FromRows(
					r.x, r.y, r.z, -Vector3.Dot(r, p),
					u.x, u.y, u.z, -Vector3.Dot(u, p),
					-f.x, -f.y, -f.z, Vector3.Dot(f, p),
					0, 0, 0, 1);
			}
		}

		// A point in screen pixels from the bottom left, at depth along the camera's forward.
		Vector3 Local(Vector3 screen, float depth)
		{
			return new Vector3((2 * screen.x / Screen.width - 1) * tan * aspect * depth, (2 * screen.y / Screen.height - 1) * tan * depth, depth);
		}

		// From the near plane through the screen point.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 local = transform.rotation * Local(position, near);
			return new Ray(transform.position + local, local);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + transform.rotation * Local(position, position.z);
		}

		// z is the depth.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / (local.z * tan * aspect) + 1) / 2 * Screen.width, (local.y / (local.z * tan) + 1) / 2 * Screen.height, local.z);
		}
	}
}
