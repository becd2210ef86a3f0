/*
 * Tilts this object about its x axis each physics step from the device's sideways tilt, clamped to
 * a narrow range.
 */
using System;
using UnityEngine;

[Serializable]
public class MRo : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		Vector3 dir = Vector3.zero;
		dir.x = Input.acceleration.x;
		dir.y = Input.acceleration.y;
		if (!(dir.sqrMagnitude <= 1f)) dir.Normalize();
		dir = dir * Time.deltaTime;
		// Example: an acceleration x of 0.5 with a 0.02 s step gives -0.01 * 30 = -0.3 degrees,
		// which is inside the -2 to 8 clamp.
		float roll = Mathf.Clamp(-dir.x * 30f, -2f, 8f);
		Vector3 rotation = transform.eulerAngles;
		rotation.x = roll;
		transform.eulerAngles = rotation;
	}

	public virtual void Main()
	{
	}
}
