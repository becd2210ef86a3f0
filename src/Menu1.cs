/*
 * Draws the level-select screen with Unity's immediate-mode GUI and starts the chosen level. Awake
 * computes a scale factor from the current screen size against a 480 by 800 reference layout, and
 * OnGUI applies it so that button positions and sizes are given in reference units. Level 1 and
 * the Menu button are drawn without any check; each level button from 2 to 36 appears only when
 * its LoadStage flag equals 1 or Test is set. Pressing a level button stores its number in the
 * static levelgo and loads the preload scene, which reads that number to pick the level scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu1 : MonoBehaviour
{
	/// <summary>
	/// Set as GUI.skin at the start of every OnGUI pass, so it styles the background call and all
	/// buttons.
	/// </summary>
	public GUISkin StartSkin;

	/// <summary>
	/// Drawn in real screen pixels before scaling is set up, so it fills the whole screen whatever
	/// its resolution.
	/// </summary>
	public Texture BackGround;

	public GUISkin StartSkin2;

	/// <summary>
	/// Centre of button 1 in reference units; the rect is found by subtracting half of Button1Size
	/// from this point.
	/// </summary>
	public Vector2 Button1Pos = new Vector2(0.5f, 0.5f);

	/// <summary>
	/// Width and height used by every button on this screen, the Menu button included, in reference
	/// units; with the 0.5 defaults a button is half a unit across until set in the Inspector.
	/// </summary>
	public Vector2 Button1Size = new Vector2(0.5f, 0.5f);

	/// <summary>
	/// Centres of the buttons for levels 2 to 36 follow; each one takes its size from Button1Size,
	/// not from a size of its own.
	/// </summary>
	public Vector2 Button2Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button3Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button4Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button5Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button6Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button7Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button8Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button9Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button10Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button11Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button12Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button13Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button14Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button15Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button16Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button17Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button18Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button19Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button20Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button21Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button22Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button23Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button24Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button25Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button26Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button27Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button28Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button29Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button30Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button31Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button32Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button33Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button34Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button35Pos = new Vector2(0.5f, 0.5f);

	public Vector2 Button36Pos = new Vector2(0.5f, 0.5f);

	/// <summary>
	/// Reference width; together with baseH it defines the layout space in which all button
	/// positions and sizes are given.
	/// </summary>
	private float baseW = 480f;

	private float baseH = 800f;

	/// <summary>
	/// Ratio of actual screen size to the reference size, computed once in Awake. Example: a 720 by
	/// 1280 screen gives (1.5, 1.6).
	/// </summary>
	private Vector2 scale;

	/// <summary>
	/// Centre of the Menu button, which loads the MainMenu scene.
	/// </summary>
	public Vector2 Button37Pos = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonNePos = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonBaPos = new Vector2(0.5f, 0.5f);

	public Vector2 ButtonBaSize = new Vector2(0.5f, 0.5f);

	/// <summary>
	/// Level chosen on this screen, 0 until a level button is pressed; being static it survives the
	/// switch to the preload scene, where Preload reads it.
	/// </summary>
	[NonSerialized]
	public static int levelgo;

	/// <summary>
	/// When true, every level button is drawn whatever the LoadStage flags hold.
	/// </summary>
	public bool Test;

	public GUISkin StartSkin3;

	private bool Preload;

	/// <summary>
	/// Runs before the first OnGUI, so scale is ready before any button is drawn; the int screen
	/// size is divided by float fields, so the ratio stays fractional instead of being truncated.
	/// </summary>
	public virtual void Awake()
	{
		scale = new Vector2(Screen.width / this.baseW, Screen.height / this.baseH);
	}

	public virtual void Start()
	{
	}

	/// <summary>
	/// OnGUI can run several times per frame for layout and input events; GUI.Button returns true
	/// only on the event that completes a click, and the scene load is started at that moment.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = StartSkin;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BackGround);
		// Scales the GUI matrix about the top-left corner so that every control drawn after this
		// uses reference coordinates. Example: with scale (1.5, 1.6) a button at x 100, y 100 is
		// shown at pixel (150, 160).
		GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
		// The rect's top-left is the centre minus half the size. Example: Button1Pos (240, 400)
		// with Button1Size (80, 80) gives a rect at (200, 360), 80 by 80, centred on the reference
		// screen.
		if (GUI.Button(new Rect(this.Button1Pos.x - this.Button1Size.x / 2, this.Button1Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "1"))
		{
			Menu1.levelgo = 1;
			print("SETaaaa");
			// The level is not loaded here; the preload scene matches levelgo to the LevelN scene
			// and loads it.
			Application.LoadLevel("preload");
		}
		// From level 2 on, a button is drawn only when its LoadStage flag is exactly 1 or Test is
		// on; any other value, 0 included, hides it, and a button that is not drawn cannot be
		// pressed.
		if (LoadStage.level2go == 1 || Test == true) if (GUI.Button(new Rect(this.Button2Pos.x - this.Button1Size.x / 2, this.Button2Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "2"))
		{
			Menu1.levelgo = 2;
			print("SETaaa");
			Application.LoadLevel("preload");
		}
		if (LoadStage.level3go == 1 || Test == true) if (GUI.Button(new Rect(this.Button3Pos.x - this.Button1Size.x / 2, this.Button3Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "3"))
		{
			Menu1.levelgo = 3;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level4go == 1 || Test == true) if (GUI.Button(new Rect(this.Button4Pos.x - this.Button1Size.x / 2, this.Button4Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "4"))
		{
			Menu1.levelgo = 4;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level5go == 1 || Test == true) if (GUI.Button(new Rect(this.Button5Pos.x - this.Button1Size.x / 2, this.Button5Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "5"))
		{
			Menu1.levelgo = 5;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level6go == 1 || Test == true) if (GUI.Button(new Rect(this.Button6Pos.x - this.Button1Size.x / 2, this.Button6Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "6"))
		{
			Menu1.levelgo = 6;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level7go == 1 || Test == true) if (GUI.Button(new Rect(this.Button7Pos.x - this.Button1Size.x / 2, this.Button7Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "7"))
		{
			Menu1.levelgo = 7;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level8go == 1 || Test == true) if (GUI.Button(new Rect(this.Button8Pos.x - this.Button1Size.x / 2, this.Button8Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "8"))
		{
			Menu1.levelgo = 8;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level9go == 1 || Test == true) if (GUI.Button(new Rect(this.Button9Pos.x - this.Button1Size.x / 2, this.Button9Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "9"))
		{
			Menu1.levelgo = 9;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level10go == 1 || Test == true) if (GUI.Button(new Rect(this.Button10Pos.x - this.Button1Size.x / 2, this.Button10Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "10"))
		{
			Menu1.levelgo = 10;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level11go == 1 || Test == true) if (GUI.Button(new Rect(this.Button11Pos.x - this.Button1Size.x / 2, this.Button11Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "11"))
		{
			Menu1.levelgo = 11;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level12go == 1 || Test == true) if (GUI.Button(new Rect(this.Button12Pos.x - this.Button1Size.x / 2, this.Button12Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "12"))
		{
			Menu1.levelgo = 12;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level13go == 1 || Test == true) if (GUI.Button(new Rect(this.Button13Pos.x - this.Button1Size.x / 2, this.Button13Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "13"))
		{
			Menu1.levelgo = 13;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level14go == 1 || Test == true) if (GUI.Button(new Rect(this.Button14Pos.x - this.Button1Size.x / 2, this.Button14Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "14"))
		{
			Menu1.levelgo = 14;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level15go == 1 || Test == true) if (GUI.Button(new Rect(this.Button15Pos.x - this.Button1Size.x / 2, this.Button15Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "15"))
		{
			Menu1.levelgo = 15;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level16go == 1 || Test == true) if (GUI.Button(new Rect(this.Button16Pos.x - this.Button1Size.x / 2, this.Button16Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "16"))
		{
			Menu1.levelgo = 16;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level17go == 1 || Test == true) if (GUI.Button(new Rect(this.Button17Pos.x - this.Button1Size.x / 2, this.Button17Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "17"))
		{
			Menu1.levelgo = 17;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level18go == 1 || Test == true) if (GUI.Button(new Rect(this.Button18Pos.x - this.Button1Size.x / 2, this.Button18Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "18"))
		{
			Menu1.levelgo = 18;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level19go == 1 || Test == true) if (GUI.Button(new Rect(this.Button19Pos.x - this.Button1Size.x / 2, this.Button19Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "19"))
		{
			Menu1.levelgo = 19;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level20go == 1 || Test == true) if (GUI.Button(new Rect(this.Button20Pos.x - this.Button1Size.x / 2, this.Button20Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "20"))
		{
			Menu1.levelgo = 20;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level21go == 1 || Test == true) if (GUI.Button(new Rect(this.Button21Pos.x - this.Button1Size.x / 2, this.Button21Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "21"))
		{
			Menu1.levelgo = 21;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level22go == 1 || Test == true) if (GUI.Button(new Rect(this.Button22Pos.x - this.Button1Size.x / 2, this.Button22Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "22"))
		{
			Menu1.levelgo = 22;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level23go == 1 || Test == true) if (GUI.Button(new Rect(this.Button23Pos.x - this.Button1Size.x / 2, this.Button23Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "23"))
		{
			Menu1.levelgo = 23;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level24go == 1 || Test == true) if (GUI.Button(new Rect(this.Button24Pos.x - this.Button1Size.x / 2, this.Button24Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "24"))
		{
			Menu1.levelgo = 24;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level25go == 1 || Test == true) if (GUI.Button(new Rect(this.Button25Pos.x - this.Button1Size.x / 2, this.Button25Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "25"))
		{
			Menu1.levelgo = 25;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level26go == 1 || Test == true) if (GUI.Button(new Rect(this.Button26Pos.x - this.Button1Size.x / 2, this.Button26Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "26"))
		{
			Menu1.levelgo = 26;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level27go == 1 || Test == true) if (GUI.Button(new Rect(this.Button27Pos.x - this.Button1Size.x / 2, this.Button27Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "27"))
		{
			Menu1.levelgo = 27;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level28go == 1 || Test == true) if (GUI.Button(new Rect(this.Button28Pos.x - this.Button1Size.x / 2, this.Button28Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "28"))
		{
			Menu1.levelgo = 28;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level29go == 1 || Test == true) if (GUI.Button(new Rect(this.Button29Pos.x - this.Button1Size.x / 2, this.Button29Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "29"))
		{
			Menu1.levelgo = 29;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level30go == 1 || Test == true) if (GUI.Button(new Rect(this.Button30Pos.x - this.Button1Size.x / 2, this.Button30Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "30"))
		{
			Menu1.levelgo = 30;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level31go == 1 || Test == true) if (GUI.Button(new Rect(this.Button31Pos.x - this.Button1Size.x / 2, this.Button31Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "31"))
		{
			Menu1.levelgo = 31;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level32go == 1 || Test == true) if (GUI.Button(new Rect(this.Button32Pos.x - this.Button1Size.x / 2, this.Button32Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "32"))
		{
			Menu1.levelgo = 32;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level33go == 1 || Test == true) if (GUI.Button(new Rect(this.Button33Pos.x - this.Button1Size.x / 2, this.Button33Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "33"))
		{
			Menu1.levelgo = 33;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level34go == 1 || Test == true) if (GUI.Button(new Rect(this.Button34Pos.x - this.Button1Size.x / 2, this.Button34Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "34"))
		{
			Menu1.levelgo = 34;
			Application.LoadLevel("preload");
		}
		if (LoadStage.level35go == 1 || Test == true) if (GUI.Button(new Rect(this.Button35Pos.x - this.Button1Size.x / 2, this.Button35Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "35"))
		{
			Menu1.levelgo = 35;
			Application.LoadLevel("preload");
		}
		// Level 36 has the same gate but shows a question mark instead of its number.
		if (LoadStage.level36go == 1 || Test == true) if (GUI.Button(new Rect(this.Button36Pos.x - this.Button1Size.x / 2, this.Button36Pos.y - this.Button1Size.y / 2, this.Button1Size.x, this.Button1Size.y), "?"))
		{
			Menu1.levelgo = 36;
			Application.LoadLevel("preload");
		}
		// Shown with no unlock check, and it leaves levelgo as it was.
		if (GUI.Button(new Rect(Button37Pos.x - Button1Size.x / 2, Button37Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), "Menu"))
		{
			Application.LoadLevel("MainMenu");
		}
	}

	public virtual void Main()
	{
	}

	/// <summary>
	/// Runs once, when the class is first used; since statics persist across scene loads, levelgo
	/// still holds the last chosen level when this menu is shown again.
	/// </summary>
	static Menu1()
	{
		Menu1.levelgo = 0;
	}
}
