/*
 * Every frame sets Screen.sleepTimeout to -1, which stops the screen from dimming.
 */
using UnityEngine;
 
 
public class ScreenSleep : MonoBehaviour {
 
 
	void Start () { 
	 
	} 
	 
	void Update () { 
	    Screen.sleepTimeout = -1;
	} 
	 
}
