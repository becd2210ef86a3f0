/*
 * Each frame, copies targetTransform's world position onto this object, and also its forward
 * direction when faceForward is set.
 */
using UnityEngine;

public class FollowTransform : MonoBehaviour {
	public Transform targetTransform;
	public bool faceForward;
	private Transform thisTransform;

	public void Start() {
		thisTransform = transform;
	}

	public void Update() {
		thisTransform.position = targetTransform.position;
		if (faceForward)
			thisTransform.forward = targetTransform.forward;
	}
}
