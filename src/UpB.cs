/*
 * While GameStart.StartCanGo is set, raises this object by 0.01 for each touch inside UpButton
 * each frame, holding its height between -1 and -0.1.
 */
using UnityEngine;

public class UpB : MonoBehaviour {
	
	public GUITexture UpButton;
	
	void Start () {

	}
	
	void Update () {
		
		if (Input.touchCount>0 && GameStart.StartCanGo ==true){
			
			int touchCount =Input.touchCount;
			
			for (int i=0; i<touchCount; i++){
				
				Touch touch = Input.GetTouch (i);	
				if (UpButton.HitTest (touch.position))
				{
					// Two touches on the button in one frame raise it twice; from -0.105 the clamp
					// stops it at -0.1.
					float y = Mathf.Clamp( transform.position.y + 0.01f,-1,-0.1f);

					transform.position =new Vector3(transform.position.x ,y ,transform.position.z);
				}								
			}
		}
	}

}
