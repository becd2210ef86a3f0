/*
 * Camera follow run each physics step: it picks the "CamMan" object as target and a 1.87 height
 * while ManFire.Increase is false, or "ManRollCam" and height 7 after a crash. It eases its yaw
 * and height toward the target, stands distance units behind along the eased yaw and looks at the
 * target.
 */
using UnityEngine;
 
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmothFollow : MonoBehaviour {
	public static float height = 5.0f;
	Transform target;
	public float distance=10.0f;
	public float heightDamping=2.0f;
	public float rotationDamping=3.0f;
	void FixedUpdate(){
		if(ManFire.Increase ==false){
		GameObject camMan = GameObject.Find("CamMan");
		target = camMan ? camMan.transform : null;
		height=1.87f;
		}
		if(ManFire.Increase ==true){
			height=7;
			GameObject manRollCam = GameObject.Find("ManRollCam");
			target = manRollCam ? manRollCam.transform : null;
		}
		// If neither named object exists, the camera stays where it is.
		if (!target)
			return;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// LerpAngle goes the short way round 360 degrees; with damping 3 and a 0.02 step it closes
		// 6% of the gap per step.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// The eased height replaces the target's height after the behind offset is applied.
		transform.position = new Vector3 (transform.position.x ,currentHeight ,transform.position.z);
		
		transform.LookAt (target);
	}
}
