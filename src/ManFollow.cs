/*
 * Each frame copies the target's X and Z onto this object while keeping its own height.
 */
using UnityEngine;

public class ManFollow : MonoBehaviour {
	public Transform	target;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.position=new Vector3(target.position.x,transform.position.y,transform.position.z);
		transform.position=new Vector3(transform.position.x,transform.position.y,target.position.z);

	}
}
