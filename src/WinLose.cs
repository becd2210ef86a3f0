/*
 * Shows the win or fail display objects each frame while ManFire's WinNext or GameFail flag is
 * set, and plays each pair of sounds once. On a win it also unlocks the next stage through
 * LevelGo.
 */
using UnityEngine;

public class WinLose : MonoBehaviour {
	public static bool	WinSOk=false;
	public static bool	FailSOk=false;
	public GameObject	FailCom;
	public GameObject	WinCom;
	public AudioClip	WinNextSound;
	public AudioClip	FailSound;
	public AudioClip	FailSound2;
	public AudioClip	WinNextSound2;
	/// <summary>
	/// These guards are static, so they are cleared here for each new scene.
	/// </summary>
	void Start () {
		WinSOk=false;
		FailSOk=false;
	}
	
	void Update () {
		if(ManFire.WinNext==true)
			WinCom.SetActiveRecursively(true);
		// WinSOk keeps the sounds and the unlock to a single time per scene.
		if(ManFire.WinNext==true && WinSOk ==false){
			WinSOk=true;
			audio.PlayOneShot(WinNextSound);
			audio.PlayOneShot(WinNextSound2);
			LevelGo();
		}
		if(ManFire.GameFail==true)
			FailCom.SetActiveRecursively(true);
		if(ManFire.GameFail==true && FailSOk ==false){
			FailSOk=true;
			audio.PlayOneShot(FailSound);
			audio.PlayOneShot(FailSound2);
		}
		
	}
	/// <summary>
	/// Sets LoadStage's flag for the stage after Level1.level, for levels 1 to 35; level 4 sets
	/// level5go, and any other value sets nothing. Being virtual, a derived class can replace the
	/// mapping.
	/// </summary>
	public virtual void LevelGo (){
		if(Level1.level ==1)
			LoadStage.level2go=1;
		if(Level1.level ==2)
			LoadStage.level3go=1;
		if(Level1.level ==3)
			LoadStage.level4go=1;
		if(Level1.level ==4)
			LoadStage.level5go=1;
		if(Level1.level ==5)
			LoadStage.level6go=1;
		if(Level1.level ==6)
			LoadStage.level7go=1;
		if(Level1.level ==7)
			LoadStage.level8go=1;
		if(Level1.level ==8)
			LoadStage.level9go=1;
		if(Level1.level ==9)
			LoadStage.level10go=1;
		if(Level1.level ==10)
			LoadStage.level11go=1;
		if(Level1.level ==11)
			LoadStage.level12go=1;
		if(Level1.level ==12)
			LoadStage.level13go=1;
		if(Level1.level ==13)
			LoadStage.level14go=1;
		if(Level1.level ==14)
			LoadStage.level15go=1;
		if(Level1.level ==15)
			LoadStage.level16go=1;
		if(Level1.level ==16)
			LoadStage.level17go=1;
		if(Level1.level ==17)
			LoadStage.level18go=1;
		if(Level1.level ==18)
			LoadStage.level19go=1;
		if(Level1.level ==19)
			LoadStage.level20go=1;
		if(Level1.level ==20)
			LoadStage.level21go=1;
		if(Level1.level ==21)
			LoadStage.level22go=1;
		if(Level1.level ==22)
			LoadStage.level23go=1;
		if(Level1.level ==23)
			LoadStage.level24go=1;
		if(Level1.level ==24)
			LoadStage.level25go=1;
		if(Level1.level ==25)
			LoadStage.level26go=1;
		if(Level1.level ==26)
			LoadStage.level27go=1;
		if(Level1.level ==27)
			LoadStage.level28go=1;
		if(Level1.level ==28)
			LoadStage.level29go=1;
		if(Level1.level ==29)
			LoadStage.level30go=1;
		if(Level1.level ==30)
			LoadStage.level31go=1;
		if(Level1.level ==31)
			LoadStage.level32go=1;
		if(Level1.level ==32)
			LoadStage.level33go=1;
		if(Level1.level ==33)
			LoadStage.level34go=1;
		if(Level1.level ==34)
			LoadStage.level35go=1;
		if(Level1.level ==35)
			LoadStage.level36go=1;
	}
}
