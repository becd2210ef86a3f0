/*
 * Drags an object with the mouse: pressing Fire1 grabs whatever a ray from the cursor hits, and
 * while held the object follows the cursor on X and Z at its own height.
 */
using UnityEngine;

public class ddddd : MonoBehaviour {
	private Transform dragged;
	private Vector3 offSet;
 
	void Update () {
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
 
		if (Input.GetButtonDown("Fire1")) {
			// A press while already dragging keeps the current object.
			if (!dragged) {
				RaycastHit hit = new RaycastHit();
				if(Physics.Raycast(ray, out hit, Mathf.Infinity)) {
					dragged = hit.transform;
					// The offset is taken from the ray origin, so the object does not jump to the
					// cursor when grabbed.
					offSet = dragged.position - ray.origin;
				}
			}
		}
		else if (Input.GetButtonUp("Fire1")) dragged = null;
 
		if (dragged) dragged.position = new Vector3(ray.origin.x + offSet.x, dragged.position.y, ray.origin.z + offSet.z);
	}
}
