using UnityEngine;

/// <summary>
/// Lets play start once the intro is done: DesInFo sets GameCanGo, and the scripts that take
/// touches wait for StartCanGo.
/// </summary>
[System.Serializable]
public class GameStart : MonoBehaviour
{
	public static bool GameCanGo;
	public static bool StartCanGo;
	// Use this for initialization
	public void Start()
	{
		// Statics keep their values across scene loads, so each stage starts with the intro.
		GameCanGo=false;
		StartCanGo=false;
	}
	
	// Update is called once per frame
	public void Update()
	{
		if (GameCanGo==true)
		StartCanGo=true;
	}
}
