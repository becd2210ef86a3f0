/*
 * Shakes the camera once when ManFire.Increase turns true, and OverOk latches so that Shake runs a
 * single time after each Start. Shake saves the current pose, vibrates the device and sets
 * intensity to 0.1 with a decay of 0.002, so the jitter lasts about 50 frames.
 */
using UnityEngine;

[System.Serializable]
public class DeadCam : MonoBehaviour
{
	public static bool OverOk; 
	public Vector3 originPosition;
	public Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;
	// Use this for initialization
	public void Start()
	{
		OverOk=false;
	}
	
	// Update is called once per frame
	public void Update()
	{
if (ManFire.Increase==true&&OverOk==false)
{
Debug.Log("FUCK");
Shake();
}
if(shake_intensity>0)
{
transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
// The jitter is added to the raw quaternion components, scaled by 0.05.
transform.rotation = new Quaternion(
originRotation.x + Random.Range(-shake_intensity,shake_intensity)*.05f,
originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.05f,
originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.05f,
originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.05f);
shake_intensity -= shake_decay;
}
		
	}
	
	public void Shake(){
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .1f;
		shake_decay = 0.002f;
		iPhoneUtils.Vibrate();
		OverOk=true;
	}
}
