/*
 * Turns this object about its vertical axis from CR_Drag.FirePosRo, and snaps its rotation back
 * when a crash reset sets ManFire.Dead.
 */
using UnityEngine;

public class ManRo : MonoBehaviour {
	
	void Start () {
		
	}
	
	void ssFixedUpdate () {
		Vector3 dir = Vector3.zero;
		
		dir.x = Input.acceleration.x;
		dir.y = Input.acceleration.y;
		
		if (dir.sqrMagnitude > 1)
			dir.Normalize();
		
		dir *= Time.deltaTime;
		
		float roll = Mathf.Clamp(-dir.x*30,-2,8);
		transform.rotation=new Quaternion(roll,transform.rotation.y,transform.rotation.z,transform.rotation.w);
	}
	void Update () {
		if(ManFire.Dead ==true){
			transform.rotation=Quaternion.Euler (0,0,0);
			// Clearing Dead here makes the snap back happen once per reset.
			ManFire.Dead =false;
		}
		if(ManFire.Dead ==false ){
			// The clamped value goes straight into the quaternion's y component, not an angle;
			// FirePosRo 3 gives -0.3.
			float yaw= Mathf.Clamp(-CR_Drag.FirePosRo/10,-0.5f,0.5f);
			transform.rotation=new Quaternion(transform.rotation.x,yaw,transform.rotation.z,transform.rotation.w);
		}
	}
}
