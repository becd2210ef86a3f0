/*
 * On its first Update pushes its first child Rigidbody upward once, and destroys itself when
 * ManFire raises DeadOk.
 */
using UnityEngine;

public class RagDollDes : MonoBehaviour {

	void Start () {
	
	}

	public bool DeadFo;
	
	void Update () {
		if(ManFire.DeadOk ==true){
			Destroy(gameObject);
			// Destroy takes effect at the end of the frame, so the flag is still cleared here.
			ManFire.DeadOk=false;
		}
		if(DeadFo ==false){
			Rigidbody clone;
			clone =(Rigidbody) gameObject.GetComponentInChildren(typeof(Rigidbody));  
			clone.AddForce(new Vector3(0,5000,0));
			DeadFo=true;
		}
	}
}
