/*
 * Lets a touch drag obj across the ground. A touch that begins on obj's collider selects it. Moves
 * of that touch then set obj's x and z to the touch's world point. Lifting the touch clears the
 * selection, sets the static Ok, which all instances share, and wakes obj's rigidbody.
 */
using UnityEngine;

public class TouchDrag : MonoBehaviour {
	public GameObject obj;
	private float radius;
	private Transform objTransform;
	private bool selected;
	[System.NonSerialized]
	public static bool Ok;
	private SphereCollider controller;
	private bool isKinematic;
	public float MinOffset;
	public float MaxOffset;
	public float ZMinOffset;
	public float ZMaxOffset;
	public int Power;
	public int Zpower;

	/// <summary>
	/// Without obj the script disables itself, so Update never runs.
	/// </summary>
	public void Awake() {
		if (obj) {
			objTransform = obj.transform;
		} else {
			TouchDrag drag = (TouchDrag)GetComponent(typeof(TouchDrag));
			drag.enabled = false;
		}
	}

	public void Update() {
		print(Ok);
		if (obj) {
			Camera cam = Camera.main;
			foreach (iPhoneTouch touch in iPhoneInput.touches) {
				Ray ray = Camera.main.ScreenPointToRay(touch.position);
				RaycastHit hit;
				if (touch.phase == iPhoneTouchPhase.Began) {
					// Only a ray hit within 1000 units whose collider belongs to obj selects it.
					if (Physics.Raycast(ray, out hit, 1000f) && hit.collider.gameObject == obj)
						selected = true;
				} else if (touch.phase == iPhoneTouchPhase.Moved) {
					if (selected) {
						// The camera-space depth of the world origin is used as the conversion
						// depth, so the touch is projected onto the plane at that distance from
						// the camera.
						Vector3 origin = cam.transform.InverseTransformPoint(0f, 0f, 0f);
						Vector3 worldPos = cam.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, origin.z));
						// The two axes are checked on their own. With MinOffset -2 and MaxOffset
						// 2, a touch at x = 3 leaves x unchanged but can still move z.
						if (worldPos.z >= ZMinOffset && worldPos.z <= ZMaxOffset) {
							Vector3 position = objTransform.position;
							position.z = worldPos.z;
							objTransform.position = position;
						}
						if (worldPos.x >= MinOffset && worldPos.x <= MaxOffset) {
							Vector3 position = objTransform.position;
							position.x = worldPos.x;
							objTransform.position = position;
						}
					}
				} else if (touch.phase == iPhoneTouchPhase.Ended && selected) {
					selected = false;
					Ok = true;
					obj.rigidbody.WakeUp();
				}
			}
		}
	}
}
