using UnityEngine;

public class ddddd : MonoBehaviour {
	private Transform @object;
	private Vector3 offSet;
 
	void Update () {
		// Drag any hit collider in the X-Z plane, keeping its height and grab offset.
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
 
		if (Input.GetButtonDown("Fire1")) {
			// Only grabs when nothing is held.
			if (!@object) {
				RaycastHit hit = new RaycastHit();
				if(Physics.Raycast(ray, out hit, Mathf.Infinity)) {
					@object = hit.transform;
					offSet = @object.position - ray.origin;
				}
			}
		}
		else if (Input.GetButtonUp("Fire1")) @object = null;
 
		if (@object) @object.position = new Vector3(ray.origin.x + offSet.x, @object.position.y, ray.origin.z + offSet.z);
	}
}
