using UnityEngine;

/// <summary>
/// The stage being played, which WinLose reads to unlock the next one.
/// </summary>
[System.Serializable]
public class Level1 : MonoBehaviour
{
	public static int level;
	// Use this for initialization
	public void Start()
	{
		// levelgo is the stage that the level select chose and Preload opened.
		level=Menu1.levelgo;
	}
}
