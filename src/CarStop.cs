using UnityEngine;

[System.Serializable]
public class CarStop : MonoBehaviour
{
public static bool CarStopOk;
public GameObject Car;
	// Use this for initialization
	public void Start()
	{
		CarStopOk=false;
	}
	
	// Update is called once per frame
	public void Update()
	{
		print(CarStopOk);
		// Car stays active while CarStopOk is false and is hidden once it becomes true.
		if (CarStopOk==false)
		Car.active=true;
		if (CarStopOk==true)
		Car.active=false;
	}
}
