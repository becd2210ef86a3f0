using UnityEngine;

public class power : MonoBehaviour {



	void Start () {
	
	}
	
	void FixedUpdate () {
		// With no finger down there is no movement to push by.
		Vector2 touchDeltaPosition = Input.touchCount > 0 ? Input.GetTouch(0).deltaPosition : Vector2.zero;
		if(TouchDrag.Ok ==true)
			rigidbody.AddForce (-touchDeltaPosition.x*100,0,-touchDeltaPosition.y*100);
		print (touchDeltaPosition.x);
		print ("dasdadasd");
		print (touchDeltaPosition.y);

	}
}
