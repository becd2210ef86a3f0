/*
 * Loads the level chosen on the level-select screen. Each OnGUI pass sets the preload skin, draws
 * a full-screen background, then compares Menu1.levelgo with each number from 1 to 36. When it
 * finds the match and that LevelN scene reports it can be loaded from streamed data, it calls
 * LoadLevel on it. Until that scene is available nothing loads; the check repeats on the next GUI
 * event and the background stays on screen as the waiting view.
 */
using System;
using UnityEngine;

[Serializable]
public class Preload : MonoBehaviour
{
	public GameObject BearSound;

	public GUISkin PreLoadSkin;

	public Vector2 LabelPos = new Vector2(0.5f, 0.5f);

	public Vector2 LabelSize = new Vector2(300f, 800f);

	public Vector2 ButtonPos = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonSize = new Vector2(100f, 40f);

	public Texture BackGround;

	private int Percent;

	public virtual void Awake()
	{
	}

	/// <summary>
	/// Acts as the polling point: the availability test for the chosen scene is repeated on every
	/// GUI event while this scene is active.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = PreLoadSkin;
		// Drawn in real screen pixels; no GUI scaling is applied here, unlike on the level-select
		// screen.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BackGround);
		// At most one of these tests can match, because each compares levelgo with a different
		// number. Example: levelgo 7 passes only the seventh test and loads Level7. With levelgo 0
		// or any value outside 1 to 36, no test matches and the scene keeps showing the
		// background.
		if (Menu1.levelgo == 1 && Application.CanStreamedLevelBeLoaded("Level1")) Application.LoadLevel("Level1");
		if (Menu1.levelgo == 2 && Application.CanStreamedLevelBeLoaded("Level2")) Application.LoadLevel("Level2");
		if (Menu1.levelgo == 3 && Application.CanStreamedLevelBeLoaded("Level3")) Application.LoadLevel("Level3");
		if (Menu1.levelgo == 4 && Application.CanStreamedLevelBeLoaded("Level4")) Application.LoadLevel("Level4");
		if (Menu1.levelgo == 5 && Application.CanStreamedLevelBeLoaded("Level5")) Application.LoadLevel("Level5");
		if (Menu1.levelgo == 6 && Application.CanStreamedLevelBeLoaded("Level6")) Application.LoadLevel("Level6");
		if (Menu1.levelgo == 7 && Application.CanStreamedLevelBeLoaded("Level7")) Application.LoadLevel("Level7");
		if (Menu1.levelgo == 8 && Application.CanStreamedLevelBeLoaded("Level8")) Application.LoadLevel("Level8");
		if (Menu1.levelgo == 9 && Application.CanStreamedLevelBeLoaded("Level9")) Application.LoadLevel("Level9");
		if (Menu1.levelgo == 10 && Application.CanStreamedLevelBeLoaded("Level10")) Application.LoadLevel("Level10");
		if (Menu1.levelgo == 11 && Application.CanStreamedLevelBeLoaded("Level11")) Application.LoadLevel("Level11");
		if (Menu1.levelgo == 12 && Application.CanStreamedLevelBeLoaded("Level12")) Application.LoadLevel("Level12");
		if (Menu1.levelgo == 13 && Application.CanStreamedLevelBeLoaded("Level13")) Application.LoadLevel("Level13");
		if (Menu1.levelgo == 14 && Application.CanStreamedLevelBeLoaded("Level14")) Application.LoadLevel("Level14");
		if (Menu1.levelgo == 15 && Application.CanStreamedLevelBeLoaded("Level15")) Application.LoadLevel("Level15");
		if (Menu1.levelgo == 16 && Application.CanStreamedLevelBeLoaded("Level16")) Application.LoadLevel("Level16");
		if (Menu1.levelgo == 17 && Application.CanStreamedLevelBeLoaded("Level17")) Application.LoadLevel("Level17");
		if (Menu1.levelgo == 18 && Application.CanStreamedLevelBeLoaded("Level18")) Application.LoadLevel("Level18");
		if (Menu1.levelgo == 19 && Application.CanStreamedLevelBeLoaded("Level19")) Application.LoadLevel("Level19");
		if (Menu1.levelgo == 20 && Application.CanStreamedLevelBeLoaded("Level20")) Application.LoadLevel("Level20");
		if (Menu1.levelgo == 21 && Application.CanStreamedLevelBeLoaded("Level21")) Application.LoadLevel("Level21");
		if (Menu1.levelgo == 22 && Application.CanStreamedLevelBeLoaded("Level22")) Application.LoadLevel("Level22");
		if (Menu1.levelgo == 23 && Application.CanStreamedLevelBeLoaded("Level23")) Application.LoadLevel("Level23");
		if (Menu1.levelgo == 24 && Application.CanStreamedLevelBeLoaded("Level24")) Application.LoadLevel("Level24");
		if (Menu1.levelgo == 25 && Application.CanStreamedLevelBeLoaded("Level25")) Application.LoadLevel("Level25");
		if (Menu1.levelgo == 26 && Application.CanStreamedLevelBeLoaded("Level26")) Application.LoadLevel("Level26");
		if (Menu1.levelgo == 27 && Application.CanStreamedLevelBeLoaded("Level27")) Application.LoadLevel("Level27");
		if (Menu1.levelgo == 28 && Application.CanStreamedLevelBeLoaded("Level28")) Application.LoadLevel("Level28");
		if (Menu1.levelgo == 29 && Application.CanStreamedLevelBeLoaded("Level29")) Application.LoadLevel("Level29");
		if (Menu1.levelgo == 30 && Application.CanStreamedLevelBeLoaded("Level30")) Application.LoadLevel("Level30");
		if (Menu1.levelgo == 31 && Application.CanStreamedLevelBeLoaded("Level31")) Application.LoadLevel("Level31");
		if (Menu1.levelgo == 32 && Application.CanStreamedLevelBeLoaded("Level32")) Application.LoadLevel("Level32");
		if (Menu1.levelgo == 33 && Application.CanStreamedLevelBeLoaded("Level33")) Application.LoadLevel("Level33");
		if (Menu1.levelgo == 34 && Application.CanStreamedLevelBeLoaded("Level34")) Application.LoadLevel("Level34");
		if (Menu1.levelgo == 35 && Application.CanStreamedLevelBeLoaded("Level35")) Application.LoadLevel("Level35");
		// Highest level handled; the level-select screen labels this one with a question mark.
		if (Menu1.levelgo == 36 && Application.CanStreamedLevelBeLoaded("Level36")) Application.LoadLevel("Level36");
	}

	public virtual void Main()
	{
	}
}
