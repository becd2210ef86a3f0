// The engine's part that the editor would hold: the scenes that Application.LoadLevel opens, built
// from what the scripts' fields, tags and names ask for, and the player's taps and drags, through
// the engine's stand-in in stubs/. Textures, clips and skins are blank placeholders.
using System;
using UnityEngine;

public static class Scenes
{
	// Every stage asks for this many goals, with this many lives.
	public const int Goals = 2, Lives = 3;
	// The intro's two buttons in the 480 by 800 layout, which runs from the top left.
	public static readonly Vector2 Intro1 = new Vector2(240, 600), Intro2 = new Vector2(240, 700);

	public static void Register()
	{
		Screen.width = 480;
		Screen.height = 800;
		Host.scenes["MainMenu"] = MainMenu;
		Host.scenes["preload"] = Preloader;
		for (int n = 1; n <= 36; n++)
			Host.scenes["Level" + n] = Stage;
	}

	// Stage buttons in rows of six, then "Menu" as 37.
	public static Vector2 MenuButton(int n)
	{
		return new Vector2(60 + 72 * ((n - 1) % 6), 100 + 80 * ((n - 1) / 6));
	}

	static void MainMenu()
	{
		Menu1 menu = Make("Menu", Vector3.zero, typeof(Menu1)).GetComponent<Menu1>();
		menu.StartSkin = new GUISkin();
		menu.BackGround = new Texture();
		menu.Button1Size = new Vector2(60, 60);
		for (int n = 1; n <= 37; n++)
			typeof(Menu1).GetField("Button" + n + "Pos").SetValue(menu, MenuButton(n));
	}

	static void Preloader()
	{
		Preload preload = Make("Preload", Vector3.zero, typeof(Preload)).GetComponent<Preload>();
		preload.PreLoadSkin = new GUISkin();
		preload.BackGround = new Texture();
	}

	static void Stage()
	{
		GameObject launcher = Make("Launcher", new Vector3(0, -0.1f, 0), typeof(Rigidbody), typeof(SphereCollider), typeof(CR_Drag), typeof(DownB), typeof(UpB));
		launcher.tag = "ManFire";
		launcher.rigidbody.isKinematic = true;
		((SphereCollider)launcher.collider).radius = 1;
		CR_Drag drag = launcher.GetComponent<CR_Drag>();
		drag.DownT = Button("DownT", 0.1f, 0.1f);
		drag.UpT = Button("UpT", 0.1f, 0.25f);
		launcher.GetComponent<DownB>().DownButton = drag.DownT.GetComponent<GUITexture>();
		launcher.GetComponent<UpB>().UpButton = drag.UpT.GetComponent<GUITexture>();

		GameObject man = Make("V", new Vector3(0, 0, 0.3389035f), typeof(CapsuleCollider), typeof(AudioSource), typeof(ManFire), typeof(ManFollow), typeof(ManRo));
		((CapsuleCollider)man.collider).radius = 0.58f;
		man.collider.isTrigger = true;
		man.GetComponent<ManFollow>().target = launcher.transform;
		drag.Man = man;
		GameObject father = Make("Father", man.transform.position, typeof(Animation), typeof(ManAn));
		father.transform.parent = man.transform;
		father.GetComponent<ManAn>().Man = man;
		GameObject goalIn = Make("GoalIn", man.transform.position);
		goalIn.transform.parent = man.transform;
		goalIn.active = false;

		GameObject camera = Make("Main Camera", new Vector3(0, 0, -10), typeof(Camera), typeof(Follow), typeof(SmothFollow), typeof(DeadCam));
		camera.tag = "MainCamera";
		camera.GetComponent<Follow>().target = man.transform;
		camera.GetComponent<SmothFollow>().enabled = false;
		Make("Capsule", Vector3.zero);
		Make("CamMan", man.transform.position, typeof(FollowTransform)).GetComponent<FollowTransform>().targetTransform = man.transform;
		Make("ManRollCam", new Vector3(0, 0, 20));
		GameObject ragdoll = Make("Ragdoll", Vector3.zero, typeof(Rigidbody), typeof(RagDollDes));
		Host.KeepAsPrefab(ragdoll);

		ManFire fire = man.GetComponent<ManFire>();
		fire.V = man;
		fire.Father = father;
		fire.MainCam = fire.Cam = camera;
		fire.GoalIn = goalIn;
		fire.projectile = ragdoll;
		fire.T = -100;
		fire.Y = 200;
		fire.Z = -300;
		fire.speed = 10;
		fire.ShotSound = Clip("shot");
		fire.DeadSound = Clip("dead");
		fire.WinSound = Clip("win");
		fire.GroundSound = Clip("ground");

		Score score = Make("Score", new Vector3(0.05f, 0.95f, 0), typeof(GUIText), typeof(Score)).GetComponent<Score>();
		score.ScoreGoal = Goals;
		score.life = Lives;
		Make("Life", new Vector3(0.05f, 0.9f, 0), typeof(GUIText), typeof(Life));
		WinLose winLose = Make("WinLose", Vector3.zero, typeof(AudioSource), typeof(WinLose)).GetComponent<WinLose>();
		winLose.WinCom = Make("WinCom", Vector3.zero);
		winLose.FailCom = Make("FailCom", Vector3.zero);
		winLose.WinCom.active = winLose.FailCom.active = false;
		winLose.WinNextSound = Clip("winnext");
		winLose.WinNextSound2 = Clip("winnext2");
		winLose.FailSound = Clip("fail");
		winLose.FailSound2 = Clip("fail2");
		GameObject pause = Button("GameButton", 0.9f, 0.95f);
		pause.AddComponent<AudioSource>();
		GameButton gameButton = pause.AddComponent<GameButton>();
		gameButton.RetryButton = pause.GetComponent<GUITexture>();
		gameButton.PauseGui = Make("PauseGui", Vector3.zero);
		gameButton.PauseSound = Clip("pause");

		DesInFo intro = Make("DesInFo", Vector3.zero, typeof(DesInFo)).GetComponent<DesInFo>();
		intro.StartSkin = intro.StartSkin2 = new GUISkin();
		intro.Button1Pos = Intro1;
		intro.Button2Pos = Intro2;
		Make("GameStart", Vector3.zero, typeof(GameStart));
		Make("Level", Vector3.zero, typeof(Level1));
		Make("CarStop", Vector3.zero, typeof(CarStop)).GetComponent<CarStop>().Car = Make("Car", new Vector3(0, 0, 30));
		Make("ScreenSleep", Vector3.zero, typeof(ScreenSleep));
		Make("Screens", Vector3.zero, typeof(Screens));
		Make("Ground", new Vector3(0, -20, 0), typeof(SphereCollider)).tag = "Ground";
		Make("Wall", new Vector3(20, 0, 30), typeof(SphereCollider)).tag = "Wall";
		GameObject goal = Make("Goal", new Vector3(0, 0, 30), typeof(SphereCollider));
		goal.tag = "Goal";
		goal.collider.isTrigger = true;
	}

	public static GameObject Make(string name, Vector3 position, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		foreach (Type type in components)
			go.AddComponent(type);
		return go;
	}

	// A GUITexture 60 pixels square, centred at (x, y) of the screen.
	static GameObject Button(string name, float x, float y)
	{
		GameObject go = Make(name, new Vector3(x, y, 0), typeof(GUITexture));
		go.GetComponent<GUITexture>().pixelInset = new Rect(-30, -30, 60, 60);
		return go;
	}

	static AudioClip Clip(string name)
	{
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	public static void Steps(int frames)
	{
		for (int i = 0; i < frames; i++)
			Host.Step();
	}

	// A click with mouse button 0 at a point of the 480 by 800 layout.
	public static void Click(Vector2 point)
	{
		Input.mousePosition = new Vector3(point.x, Screen.height - point.y, 0);
		Input.mouseHeld = true;
		Host.Step();
		Input.mouseHeld = false;
		Host.Step();
	}

	// One finger at a point of the screen, in pixels from the bottom left, for some frames.
	public static void Finger(Vector2 position, TouchPhase phase, int frames)
	{
		Touch touch = new Touch();
		touch.position = position;
		touch.phase = phase;
		Input.touches = new Touch[] { touch };
		Steps(frames);
		Input.touches = new Touch[0];
	}

	// From the level select, as a player taps it: true when the stage opened.
	public static bool OpenStage(int n)
	{
		Register();
		Input.touches = new Touch[0];
		Input.mouseHeld = false;
		Input.mousePosition = Vector3.zero;
		Input.keysHeld = new KeyCode[0];
		Input.acceleration = Vector3.zero;
		Application.LoadLevel("MainMenu");
		Host.Step();
		Click(MenuButton(n));
		Steps(3);
		return UnityEngine.Object.FindObjectsOfType(typeof(Level1)).Length > 0;
	}

	// The intro's two buttons, in order.
	public static void StartPlay()
	{
		Click(Intro1);
		Click(Intro2);
		Host.Step();
	}

	// Drags the launcher from where it is on screen to the point (x, z) of its plane, and lets go.
	// The aiming camera follows the man, who follows the launcher, so the drag starts once the view
	// is still and moves in one frame.
	public static void Pull(float x, float z)
	{
		Vector3 before;
		int frames = 0;
		do {
			before = Camera.main.transform.position;
			Host.Step();
		} while ((Camera.main.transform.position - before).sqrMagnitude > 1e-8f && ++frames < 500);
		Transform launcher = GameObject.Find("Launcher").transform;
		Finger(Camera.main.WorldToScreenPoint(launcher.position), TouchPhase.Began, 1);
		Vector3 screen = Camera.main.WorldToScreenPoint(new Vector3(x, launcher.position.y, z));
		Finger(screen, TouchPhase.Moved, 1);
		Finger(screen, TouchPhase.Ended, 1);
	}

	// What the physics engine would report when the flying man meets the goal, the ground or the wall.
	public static void Contact(string outcome)
	{
		GameObject man = GameObject.Find("V");
		if (outcome == "goal")
			man.SendMessage("OnTriggerEnter", GameObject.Find("Goal").collider);
		else
			man.SendMessage("OnCollisionEnter", new Collision(GameObject.Find(outcome == "wall" ? "Wall" : "Ground")));
	}

	// A whole throw: the pull, half a second of flight, the contact and the 3 seconds after it.
	public static void Throw(float x, float z, string outcome)
	{
		Pull(x, z);
		Steps(25);
		Contact(outcome);
		Steps(160);
	}
}
