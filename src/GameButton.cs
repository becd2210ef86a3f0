/*
 * Handles pausing. Each frame, PauseGui is shown or hidden to match PauseOk. While
 * GameStart.StartCanGo is true and ManFire reports neither a win nor a failure, pressing Escape or
 * touching inside RetryButton sets PauseOk. Escape plays PauseSound on every press, but a touch
 * plays it only until PauseS is set, and Start resets PauseS along with PauseOk.
 */
using UnityEngine;

[System.Serializable]
public class GameButton : MonoBehaviour {

	
	
	public GUITexture RetryButton;
public static bool PauseOk;

	public GameObject PauseGui;
	
	public AudioClip PauseSound;
	public static bool PauseS;
	


	public void Start()
	{
		PauseOk=false;
		PauseS=false;
	}
	// Update is called once per frame
	public void Update()
	{
		if (GameButton.PauseOk==true)
		PauseGui.SetActiveRecursively(true);
		if (GameButton.PauseOk==false)
		PauseGui.SetActiveRecursively(false);

		if (GameStart.StartCanGo==true)
		{
			if (ManFire.WinNext==false&&ManFire.GameFail==false)
			{
				if (Input.GetKeyDown(KeyCode.Escape)) {
				GameButton.PauseOk=true;
				audio.PlayOneShot(PauseSound);
 			}
	
			int numTouches = Input.touchCount;
	        if(numTouches > 0){
	            for(int i = 0; i < numTouches; i++) {
	                Touch touch = Input.GetTouch(i);
	                if (RetryButton.HitTest (touch.position)){
	                	if (PauseS==false)
	                	{
	                	audio.PlayOneShot(PauseSound);
	                	PauseS=true;
	                	}
	                		GameButton.PauseOk=true;
	                		}
	            }
	        }
		}
	}
	}
}
