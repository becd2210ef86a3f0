using UnityEngine;

[System.Serializable]
public class Follow : MonoBehaviour
{
	
	
	public Transform target;

	public float distance = 10.0f;

	public float height = 5.0f;

	public float heightDamping = 2.0f;

	public float rotationDamping = 3.0f;
	public bool OK;
	
	/// <summary>
	/// Each physics step, yaw eases toward the target's yaw and height toward height above it, and
	/// the camera is then placed distance units behind the target, looking at it.
	/// </summary>
	public void FixedUpdate ()
	{
		// Early out if we don't have a target

		if (!target)

		return;

	float wantedRotationAngle = target.eulerAngles.y;

	float wantedHeight = target.position.y + height;

	float currentRotationAngle = transform.eulerAngles.y;

	float currentHeight = transform.position.y;

	// The lerp fraction is damping times the step; with 3 and a 0.02 step, each tick closes 6% of
	// the angle gap.
	currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

	currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

	Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

	transform.position = target.position;

	transform.position -= currentRotation * Vector3.forward * distance;

	transform.position = new Vector3 (transform.position.x ,currentHeight ,transform.position.z);

	transform.LookAt (target);
		
	}
}
