// Stand-in for the Unity engine (no registry serves it): bodies and colliders, with no collision
// detection. A body that is not kinematic moves by its velocity each frame; the host delivers the
// contacts; a raycast sees each collider as a sphere around its object.
using System;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2,
		FreezePositionZ = 8,
		FreezeRotation = 112
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool isKinematic;
		public bool useGravity = true;
		public bool freezeRotation;
		public RigidbodyConstraints constraints;

		// Velocity grows by force / mass over the fixed step.
		public void AddForce(Vector3 force)
		{
			velocity += force / mass * Time.deltaTime;
		}

		public void AddForce(float x, float y, float z)
		{
			AddForce(new Vector3(x, y, z));
		}

		// Bodies here never sleep, so there is nothing to wake.
		public void WakeUp()
		{
		}

		internal void Move()
		{
			if (isKinematic)
				return;
			if (useGravity)
				velocity.y -= 9.81f * Time.deltaTime;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0)
				velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0)
				velocity.z = 0;
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		// Host-only: a contact with the other object, as the physics engine reports it.
		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public struct RaycastHit
	{
		public Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		// The nearest collider of an active object along the ray, each a sphere of its radius.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject go in Host.objects)
				foreach (Component c in go.components) {
					if (!go.active || !(c is Collider))
						continue;
					float radius = c is SphereCollider ? ((SphereCollider)c).radius : c is CapsuleCollider ? ((CapsuleCollider)c).radius : 0.5f;
					Vector3 toCentre = go.transform.position - ray.origin;
					float along = Vector3.Dot(toCentre, ray.direction);
					float miss = toCentre.sqrMagnitude - along * along;
					if (miss > radius * radius)
						continue;
					float distance = along - (float)Math.Sqrt(radius * radius - miss);
					if (distance >= 0 && distance <= nearest) {
						nearest = distance;
						hitInfo.collider = (Collider)c;
					}
				}
			return hitInfo.collider;
		}
	}
}
