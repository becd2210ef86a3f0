/*
 * Lets a touch drag an object within a plane through this object, then records where the drag
 * ended and snaps this object back. Every touch phase is handled only while GameStart.StartCanGo
 * is true. A touch that begins on a collider tagged "ManFire" picks that object and sets DownUpOk,
 * which hides DownT and UpT. Moves shift the picked object by the plane delta. A touch that ends
 * with z at or below -0.1 stores the drag point in the static FirePos fields and raises
 * ManFire.isGround and Fire. Start resets the static flags, which other scripts read.
 */
using UnityEngine;

[System.Serializable]
public class CR_Drag : MonoBehaviour {
	
	public GUIText message;
	public Transform pickedObject = null;
	public Vector3 lastPlanePoint;
	public static bool Fire;
	public GameObject Man;
	public float ZMinOffset;
	public static float FirePosZ;
	public static float FirePosX;
	public static float FirePosY;
	public static float FirePosRo;
	public float ZMaxOffset;
	public static bool DownSit;
	public GameObject DownT;
	public GameObject UpT;
	public static bool DownUpOk;
	public static bool LifeNum;
	
	// Use this for initialization
	public void Start () {
		Fire=false;
		FirePosZ=0;
		FirePosX=0;
		FirePosY=0;
		FirePosRo=0;
		DownSit=false;
		DownUpOk=false;
		LifeNum=false;
	}

	/// <summary>
	/// Reads tilt from the accelerometer, limits it to unit length, scales it by the frame time and
	/// clamps x*30 to [-2, 8]; for example, x = 0.5 at 0.02 s gives 0.3. The angle goes straight
	/// into the quaternion's x component, not into Euler degrees.
	/// </summary>
	public void aaFixedUpdate ()
	{
	Vector3 dir = Vector3.zero;
	dir.x = Input.acceleration.x;
	dir.y = Input.acceleration.y;
	// clamp acceleration vector to unit sphere
	if (dir.sqrMagnitude > 1)
	dir.Normalize();
	dir *= Time.deltaTime;
	
	 float angle = Mathf.Clamp(dir.x*30,-2,8 );
	
	 Quaternion rotation = transform.rotation;
	 rotation.x=angle;
	 transform.rotation = rotation;
	}
	
	// Update is called once per frame
	public void Update ()
	{
 	if (DownUpOk==false)
	{
	DownT.SetActiveRecursively( true);
	UpT.SetActiveRecursively( true);
	}
	
	 if (DownUpOk==true)
	{
	DownT.SetActiveRecursively( false);
	UpT.SetActiveRecursively( false);
	}
	
	// At exactly -0.5 both tests pass and the second one runs last, so DownSit ends false.
	if (transform.position.y>=-0.5)
	{
	 print("ASDSDASDASDASDASD");
	 DownSit=true;
	}
	if (transform.position.y<=-0.5)
	{
	print("ASDSDASDASDASDASD2");
	DownSit=false;
	}
	
	CR_Drag.FirePosRo=transform.position.x;

			// The plane faces along this object's up axis through its current position, and each
			// touch ray is cut against it to get the drag point.
			Plane plane = new Plane(transform.up, transform.position);

	 for(int i = 0 ; i < Input.touches.Length ; i ++){
	 	Touch touch = Input.touches[i];
	 	rigidbody.isKinematic=true;
	 	Ray ray = Camera.main.ScreenPointToRay (touch.position);
	 	
	 	float pickDist = 0;
	 	
	 	plane.Raycast (ray, out pickDist);
	 	Vector3 point = ray.GetPoint(pickDist);
		
	//----------------------START PHASE--------------------------
	if (GameStart.StartCanGo==true)
	{
	  if (touch.phase == TouchPhase.Began)
	  {
	 	     RaycastHit hit = new RaycastHit();
	  		 print(Screen.height -touch.position.y);
	  
	  		if (Physics.Raycast (ray, out hit, 1000)){
	  			if (hit.collider.tag=="ManFire")
	  			{
	 				
	 				   pickedObject = hit.transform;
		 			   lastPlanePoint = point;
		 			   CR_Drag.DownUpOk=true;
		 			 }
	   		 }
	   else {
	   			pickedObject = null;
	 		}

	//---------------------SLIDING PHASE-----------------------------
		 }
	else
	 {
			 if (touch.phase == TouchPhase.Moved)
			 {
				// A move is applied only when the touch is more than 290 pixels below the top edge
				// of the screen.
				if (Screen.height -touch.position.y>290)
			 {
			 	if (pickedObject != null) 
			 	{
			 		 pickedObject.transform.position += (point - lastPlanePoint);
		 			 lastPlanePoint = point;
		 			
		 			 // These clamps act on this component's own transform, keeping x within [-2,
		 			 // 2] and z within [-5, 0].
		 			 float x = Mathf.Clamp(transform.position.x,-2,2);
		 			 
     				 Vector3 xClamped = transform.position;
      				 xClamped.x = x;
      				 transform.position = xClamped;
      				 
      				 
      				 float z = Mathf.Clamp(transform.position.z,-5,0);
		 			 
     				 Vector3 zClamped = transform.position;
      				 zClamped.z = z;
      				 transform.position = zClamped;
		 			 
			 	}
			 	}
			 	}
		 else
			 if (touch.phase == TouchPhase.Ended)//-----END PHASE------
			 {
			 	if (transform.position.z<=-0.1)
			 	{
			 		CR_Drag.LifeNum=true;
				 	pickedObject = null;
			 
			 		rigidbody.isKinematic=true;
			
					// X and Z come from the last drag point and Y from the current height, all
					// taken before the position is reset to (0, -0.1, 0).
					FirePosZ=lastPlanePoint.z;
					FirePosX=lastPlanePoint.x;
					FirePosY=transform.position.y;
			
			
					 Vector3 xReset = transform.position;
      				xReset.x = 0;
      				 transform.position = xReset;
      			
      				 Vector3 yReset = transform.position;
      				yReset.y = -0.1f;
      				 transform.position = yReset;
      				
      				 Vector3 zReset = transform.position;
      				zReset.z = 0;
					transform.position = zReset;
			
			 		ManFire.isGround=true;
			 		CR_Drag.Fire=true;
			 		}
			 		}
			
		   		}
		   		}
			
	}//----END PHASE

	
	}
	
}
