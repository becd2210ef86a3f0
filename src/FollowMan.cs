/*
 * Each frame with a target set, moves this object followSpeed of the remaining way toward the
 * target plus offsetPos; at 0.2, a 10-unit gap shrinks to 8.
 */
using UnityEngine;

[System.Serializable]
public class FollowMan : MonoBehaviour
{
	

	public Transform target;
	public Vector3 offsetPos = new Vector3(0, 4, -4);
	public float followSpeed = .2f;
public void Update () {
	
	if (target)
	 UpdatePosition();
 
}


public void Start(){
	SetupCamera();
}
public void SetupCamera(){
}
private void UpdatePosition () {
	
	Vector3 targetPos = target.position + offsetPos;
	transform.position = Vector3.Lerp(transform.position, targetPos, followSpeed);
	
}
}
