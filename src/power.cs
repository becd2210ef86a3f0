using UnityEngine;

public class power : MonoBehaviour {



	void Start () {
	
	}
	
	void FixedUpdate () {
		// GetTouch(0) is read each physics step, whether or not a finger is down.
		Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
		if(TouchDrag.Ok ==true)
			rigidbody.AddForce (-touchDeltaPosition.x*100,0,-touchDeltaPosition.y*100);
		print (touchDeltaPosition.x);
		print ("dasdadasd");
		print (touchDeltaPosition.y);

	}
}
