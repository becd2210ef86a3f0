/*
 * Runs the launched figure's round: while grounded it slides along its local X axis with device
 * tilt, and when CR_Drag.Fire is raised it adds a Rigidbody to V, pushes this object with a force
 * built from CR_Drag's fire position and hands the camera from Follow and ManFollow to
 * SmothFollow. A Wall or Ground hit counts as a crash, which spawns the projectile prefab under
 * the "Capsule" object and hides Father; a Goal trigger counts a score. Both paths wait three
 * seconds in a coroutine, then put the figure back at the start unless the level is won or the
 * lives are gone, in which case GameFail is set. Its static flags are state shared with other
 * scripts: ManRo clears Dead, RagDollDes clears DeadOk, WinLose reads WinNext and GameFail, and
 * Score sets WinNext and LifeDead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ManFire : MonoBehaviour {
	public static bool	Dead=false;
	public bool			c;
	public GameObject	V;
	public GameObject	Father;
	public GameObject	MainCam;
	public static bool	isGround;
	public int			T;
	public int			Z;
	public int			Y;
	public GameObject	Cam;
	public GameObject	projectile;
	public int			speed;
	public static bool	Increase=false;
	public static bool	Wall=false;
	public static bool	DeadOk=false;
	public static bool	Goal=false;
	public static bool	Win=false;
	public GameObject	GoalIn;
	public static bool	Jump=false;
	public static bool	GoalOk=false;
	public static int	Score=0;
	public static bool	WinNext=false;
	public static bool	LifeDead=false;
	/// <summary>
	/// Face code from Update: 0 idle or failed, 1 grounded, 3 crashed, 2 won.
	/// </summary>
	public static int	FaceC=0;
	public AudioClip	ShotSound;
	public AudioClip	DeadSound;
	public AudioClip	WinSound;
	public AudioClip	GroundSound;
	public static bool	GameFail=false;
	/// <summary>
	/// Static fields keep their values when a scene is loaded again, so every shared flag is
	/// cleared here before a round starts.
	/// </summary>
	void Start () {
		Increase	=false;
		Dead		=false;
		DeadOk		=false;
		isGround	=false;
		Wall		=false;
		Win			=false;
		Goal		=false;
		Jump		=false;
		Score		=0;
		GoalOk		=false;
		WinNext		=false;
		LifeDead	=false;
		FaceC		=0;
		GameFail	=false;
	}
	
	/// <summary>
	/// Later checks overwrite earlier ones, so Win beats a crash and a crash beats grounded; with
	/// isGround and Increase both true the code ends as 3.
	/// </summary>
	void Update () {
		if(Increase==false && isGround ==false && Win ==false || GameFail == true)
			FaceC=0;
		if(isGround == true)
			FaceC=1;
		if(Increase ==true)
			FaceC=3;
		if(Win	==true &&GameFail==false)
			FaceC=2;
	}
	void FixedUpdate(){
		if(isGround ==true && Goal ==false){

			Vector3 dir = Vector3.zero;
			
			dir.x = Input.acceleration.x;
			dir.y = Input.acceleration.y;
			
			// The tilt vector is only shortened, never lengthened, so its size is capped at 1;
			// with acceleration.y -0.5, a 0.02 step and speed 10 the figure moves 0.1 along X.
			if (dir.sqrMagnitude > 1)
				dir.Normalize();
			
			dir *= Time.deltaTime;
			
			transform.Translate (-dir.y *speed,0,0);
		}

		// The flag is cleared below, so one raised flag gives exactly one launch.
		if(CR_Drag.Fire ==true){
			print (-CR_Drag.FirePosY*1000+Y);
			V.AddComponent<Rigidbody>();  
			// Vertical force is -FirePosY*1000+Y; with FirePosY -0.2 and Y 50 that is 250.
			rigidbody.AddForce(CR_Drag.FirePosX*T,-CR_Drag.FirePosY*1000+Y,CR_Drag.FirePosZ*Z);
			collider.isTrigger=false;
			CR_Drag.Fire = false;
			audio.PlayOneShot(ShotSound);
			rigidbody.isKinematic =false;
			Cam.GetComponent<Follow>().enabled=false;
			V.GetComponent<ManFollow>().enabled=false;
			Cam.GetComponent<SmothFollow>().enabled=true;
			rigidbody.freezeRotation =true;
		}		
	}
	IEnumerator OnCollisionEnter (Collision other){
		// Setting Increase and Wall here makes the Ground/Wall branch below skip a second spawn on
		// the same hit, yet still go on to the timed reset.
		if(other.gameObject.tag =="Wall" && Increase ==false){
			Wall=true;
			GameObject	clone1;
			clone1 = (GameObject)Instantiate(projectile, transform.position,transform.rotation); 
			clone1.transform.parent = GameObject.Find ("Capsule").transform;
			Increase=true;
			Father.SetActiveRecursively(false);
			isGround=false;
			rigidbody.isKinematic=true;
		}
		if(other.gameObject.tag =="Ground" || other.gameObject.tag =="Wall" ){
			if(Increase ==false && Wall ==false && Win ==false && GoalOk ==false){
				GameObject	clone;
				clone = (GameObject)Instantiate(projectile, transform.position,transform.rotation); 
				clone.transform.parent = GameObject.Find ("Capsule").transform;
				rigidbody.isKinematic=true;
				Increase=true;
				audio.PlayOneShot(DeadSound);
				audio.PlayOneShot(GroundSound);
				Father.SetActiveRecursively(false);
				isGround=false;
			}
			// A hit that crashed nothing, such as a bounce at the goal, makes no reset; a crash waits
			// here before the reset checks.
			if(Increase ==false)
				yield break;
			// The reset puts the figure at a fixed start point, removes its Rigidbody, restores
			// the follow scripts and the 0.58 collider radius, and clears DeadOk and
			// CR_Drag.DownUpOk flags for the next shot.
			yield return new WaitForSeconds (3);
			if(Win ==false && LifeDead==false && GoalOk==false){	
				Dead=true;
				DeadOk=true;
				Father.SetActiveRecursively(true);
				collider.isTrigger=true;
				transform.rotation=Quaternion.Euler (0,0,0);
				transform.position=new Vector3(0,0,0.3389035f);
				rigidbody.velocity =new Vector3(0,0,0);
				Increase=false;
				Wall=false;
				Destroy(rigidbody);
				Cam.GetComponent<Follow>().enabled=true;
				V.GetComponent<ManFollow>().enabled=true;
				Cam.GetComponent<SmothFollow>().enabled=false;
				(V.collider as CapsuleCollider).radius=0.58f;
				DeadCam.OverOk=false;
				CR_Drag.DownUpOk=false;
			}
			// With no lives left a crash ends the game instead of resetting.
			if(Win ==false && LifeDead==true)
				GameFail=true;

		}
	}
	IEnumerator OnTriggerEnter (Collider other){
		// GoalOk keeps a goal from scoring twice before the reset clears it.
		if(other.gameObject.tag =="Goal"&&Win ==false&&Increase ==false ){
			if(GoalOk == false){
				audio.PlayOneShot(WinSound);
				Score++;
				GoalOk=true;
			}
			print ("Good");
			Win=true;
			Goal=true;
			collider.isTrigger=false;
			// Only vertical motion remains, so the figure can bounce in place at the goal.
			rigidbody.constraints= RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX |RigidbodyConstraints.FreezePositionZ;
			(V.collider as CapsuleCollider).radius=2;
			GoalIn.SetActiveRecursively(true);
			isGround =false;
			Jump =true;
			CarStop.CarStopOk=true;
			yield return new WaitForSeconds (3);
			// Once the level is won (WinNext) the figure stays at the goal and is not reset.
			if(WinNext ==false && LifeDead==false){
				CarStop.CarStopOk=false;
				Goal=false;
				GoalIn.SetActiveRecursively(false);
				Father.SetActiveRecursively(true);
				collider.isTrigger=true;
				transform.rotation=Quaternion.Euler (0,0,0);
				transform.position=new Vector3(0,0,0.3389035f);
				rigidbody.velocity =new Vector3(0,0,0);
				Increase=false;
				Wall=false;
				Win=false;
				Destroy(rigidbody);
				Cam.GetComponent<Follow>().enabled=true;
				V.GetComponent<ManFollow>().enabled=true;
				Cam.GetComponent<SmothFollow>().enabled=false;
				(V.collider as CapsuleCollider).radius=0.58f;
				DeadCam.OverOk=false;
				Jump =false;
				CR_Drag.DownUpOk=false;
				GoalOk=false;
			}
			if(LifeDead==true  && WinNext ==false)
				GameFail=true;

		}
	}
}
