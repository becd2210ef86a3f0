// The jobs of the stage scenes, through the scripts as the example's scenes join them. The game
// keeps its state in statics, so no two tests run at once.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Statics such as LoadStage.level2go, Menu1.levelgo and iPhoneUtils.vibrations outlive each test,
/// so tests that change an unlock flag put it back to 0 before they end, and the vibration check
/// counts from the value it finds.
/// </summary>
public class StageTests
{
	static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	static string Played(string name)
	{
		// Gives the clip names the AudioSource has played, joined with commas, such as
		// "shot,dead,ground".
		return string.Join(",", Find(name).GetComponent<AudioSource>().played.Select(clip => clip.name));
	}

	static string Text(string name)
	{
		return Find(name).GetComponent<GUIText>().text;
	}

	static void Play()
	{
		// Stage 2 is locked again first, so a win left by another test does not carry over; stage
		// 1 is expected to open either way.
		LoadStage.level2go = 0;
		Assert.True(Scenes.OpenStage(1));
		Scenes.StartPlay();
	}

	static void Press(KeyCode key)
	{
		// The key is down for one frame and up for the next, so it counts as a single press and no
		// key is held when Press returns.
		Input.keysHeld = new KeyCode[] { key };
		Host.Step();
		Input.keysHeld = new KeyCode[0];
		Host.Step();
	}

	[Fact]
	public void StageSelectOpensStageOneThroughPreload()
	{
		Scenes.Register();
		Application.LoadLevel("MainMenu");
		Host.Step();
		// The choice goes into Menu1.levelgo, and the Preload scene comes first; the stage itself
		// is loaded two frames later.
		Scenes.Click(Scenes.MenuButton(1));
		Assert.Equal(1, Menu1.levelgo);
		Assert.NotNull(Find("Preload"));
		Host.Step();
		Host.Step();
		Assert.Equal(1, Level1.level);
	}

	[Fact]
	public void LockedStageOpensOnlyOnceUnlockedOrUnderTest()
	{
		// With level2go at 0, stage 2 is refused and the level select stays loaded, which is where
		// the Menu1 below is found.
		LoadStage.level2go = 0;
		Assert.False(Scenes.OpenStage(2));
		((Menu1)Object.FindObjectsOfType(typeof(Menu1))[0]).Test = true;
		// With the menu's Test flag set, button 2 reaches Preload even though stage 2 is still
		// locked.
		Scenes.Click(Scenes.MenuButton(2));
		Assert.NotNull(Find("Preload"));
		LoadStage.level2go = 1;
		Assert.True(Scenes.OpenStage(2));
		Assert.Equal(2, Level1.level);
		LoadStage.level2go = 0;
		// Stage 36 has its own unlock flag, level36go, and both flags are put back to 0 for the
		// tests that follow.
		LoadStage.level36go = 1;
		Assert.True(Scenes.OpenStage(36));
		Assert.Equal(36, Level1.level);
		LoadStage.level36go = 0;
	}

	[Fact]
	public void MenuButtonReopensTheLevelSelect()
	{
		// Stage 3 is locked, so the level select stays, and its button 37 loads the select again:
		// a new Menu1 replaces the old one.
		Assert.False(Scenes.OpenStage(3));
		Menu1 menu = (Menu1)Object.FindObjectsOfType(typeof(Menu1))[0];
		Scenes.Click(Scenes.MenuButton(37));
		Assert.NotSame(menu, Object.FindObjectsOfType(typeof(Menu1))[0]);
	}

	[Fact]
	public void PreloadOpensTheChosenStageOnly()
	{
		Scenes.Register();
		// With levelgo at 0, Preload waits, here for three frames; once levelgo is 7, it hands
		// over to stage 7 within two frames.
		Menu1.levelgo = 0;
		Application.LoadLevel("preload");
		Scenes.Steps(3);
		Assert.NotNull(Find("Preload"));
		Menu1.levelgo = 7;
		Scenes.Steps(2);
		Assert.Null(Find("Preload"));
		Assert.Equal(7, Level1.level);
	}

	[Fact]
	public void IntroLetsPlayStartAndNothingMovesBefore()
	{
		Assert.True(Scenes.OpenStage(1));
		// Before StartPlay, a pull and five frames on the down button at (48, 80) leave the
		// launcher at its start height, the man with no body and all three lives.
		Scenes.Pull(-1, -3);
		Scenes.Finger(new Vector2(48, 80), TouchPhase.Stationary, 5);
		Host.Step();
		Assert.Equal(new Vector3(0, -0.1f, 0), Find("Launcher").transform.position);
		Assert.Null(Find("V").rigidbody);
		Assert.Equal("Life 3", Text("Life"));
		Scenes.StartPlay();
		Assert.True(GameStart.StartCanGo);
	}

	[Fact]
	public void IntroButtonsCountOnlyInOrder()
	{
		Assert.True(Scenes.OpenStage(1));
		// Intro2 twice and then Intro1 open nothing; only Intro2 after Intro1 lets play start,
		// which is seen after one more frame.
		Scenes.Click(Scenes.Intro2);
		Scenes.Click(Scenes.Intro2);
		Assert.False(GameStart.GameCanGo);
		Scenes.Click(Scenes.Intro1);
		Assert.False(GameStart.GameCanGo);
		Scenes.Click(Scenes.Intro2);
		Host.Step();
		Assert.True(GameStart.StartCanGo);
	}

	[Fact]
	public void PullRecordsTheThrowUsesALifeAndResetsTheLauncher()
	{
		Play();
		Scenes.Pull(-1, -3);
		Assert.True(CR_Drag.Fire);
		Assert.True(ManFire.isGround);
		// The throw is recorded at the launcher's height: x -1 and z -3 come from the pull, and y
		// -0.1 from the launcher.
		Assert.Equal(-1, CR_Drag.FirePosX, 3);
		Assert.Equal(-0.1f, CR_Drag.FirePosY, 3);
		Assert.Equal(-3, CR_Drag.FirePosZ, 3);
		Assert.Equal(new Vector3(0, -0.1f, 0), Find("Launcher").transform.position);
		Assert.Null(Find("DownT"));
		// One life of three is spent on the throw.
		Assert.Equal(2, Score.lifeN);
	}

	[Fact]
	public void ShortPullFiresNothing()
	{
		Play();
		// A pull of 0.05 is too short to fire.
		Scenes.Pull(0, -0.05f);
		Host.Step();
		Assert.False(CR_Drag.Fire);
		Assert.Null(Find("V").rigidbody);
		Assert.Equal("Life 3", Text("Life"));
	}

	[Fact]
	public void DownAndUpButtonsSetTheHeight()
	{
		Play();
		Transform launcher = Find("Launcher").transform;
		Scenes.Finger(new Vector2(48, 80), TouchPhase.Stationary, 20);
		// Twenty frames on the down button lower the launcher from -0.1 to -0.3, which is 0.01 a
		// frame; a hundred more would reach -1.3, but it stops at -1.
		Assert.Equal(-0.3f, launcher.position.y, 3);
		Assert.True(CR_Drag.DownSit);
		Scenes.Finger(new Vector2(48, 80), TouchPhase.Stationary, 100);
		Assert.Equal(-1, launcher.position.y, 3);
		Host.Step();
		// One frame without the finger clears DownSit.
		Assert.False(CR_Drag.DownSit);
		Scenes.Finger(new Vector2(48, 200), TouchPhase.Stationary, 10);
		// Ten frames on the up button at (48, 200) raise it from -1 to -0.9, the same 0.01 a
		// frame.
		Assert.Equal(-0.9f, launcher.position.y, 3);
	}

	[Fact]
	public void LaunchPushesTheManAndHandsOverToTheFlightCamera()
	{
		Play();
		// The aiming camera eases up to its height before the drag.
		Scenes.Steps(300);
		GameObject man = Find("V"), camera = Find("Main Camera");
		Scenes.Finger(Camera.main.WorldToScreenPoint(Find("Launcher").transform.position), TouchPhase.Began, 1);
		Scenes.Finger(Camera.main.WorldToScreenPoint(new Vector3(-1, -0.1f, -3)), TouchPhase.Moved, 1);
		Scenes.Finger(Vector2.zero, TouchPhase.Stationary, 10);
		Assert.Equal(0.1f, man.transform.rotation.y, 2);
		Scenes.Finger(Vector2.zero, TouchPhase.Ended, 1);
		Host.Step();
		// One frame after release, the velocity fits a force of (100, 300, 900) on mass 1 through
		// the stub's AddForce, less one frame of gravity (9.81 times deltaTime) from its Move.
		Assert.Equal(100 * Time.deltaTime, man.rigidbody.velocity.x, 3);
		Assert.Equal((300 - 9.81f) * Time.deltaTime, man.rigidbody.velocity.y, 3);
		Assert.Equal(900 * Time.deltaTime, man.rigidbody.velocity.z, 3);
		Assert.Equal("shot", Played("V"));
		// At launch the view is handed over: Follow and ManFollow are switched off, and
		// SmothFollow on.
		Assert.False(camera.GetComponent<Follow>().enabled);
		Assert.False(man.GetComponent<ManFollow>().enabled);
		Assert.True(camera.GetComponent<SmothFollow>().enabled);
		float x = man.transform.position.x;
		// A tilt with acceleration y of 1 steers the man toward -x by more than a unit in ten
		// frames.
		Input.acceleration = new Vector3(0, 1, 0);
		Scenes.Steps(10);
		Assert.True(man.transform.position.x < x - 1);
	}

	[Fact]
	public void CrashLeavesARagdollAndResetsThreeSecondsLater()
	{
		Play();
		// iPhoneUtils.vibrations is static, so the crash is counted from whatever value it holds
		// now.
		int vibrations = iPhoneUtils.vibrations;
		Scenes.Pull(0, -2);
		Scenes.Steps(25);
		Scenes.Contact("ground");
		Host.Step();
		GameObject ragdoll = Find("Ragdoll(Clone)");
		Assert.Same(Find("Capsule").transform, ragdoll.transform.parent);
		Assert.True(ragdoll.rigidbody.velocity.y > 50);
		Assert.False(Find("V").GetComponent<ManFire>().Father.active);
		Assert.Equal("shot,dead,ground", Played("V"));
		Assert.Equal(vibrations + 1, iPhoneUtils.vibrations);
		// 150 frames later the ragdoll is gone and the stage is as at the start: Father shown, no
		// body on the man and the aiming camera on.
		Scenes.Steps(150);
		Assert.Null(Find("Ragdoll(Clone)"));
		Assert.NotNull(Find("Father"));
		Assert.Null(Find("V").rigidbody);
		Assert.True(Find("Main Camera").GetComponent<Follow>().enabled);
		Scenes.Throw(0, -2, "wall");
		Assert.Equal("shot,dead,ground,shot", Played("V"));
		// The pull and this throw have each used one of the three lives.
		Assert.Equal("Life 1", Text("Life"));
	}

	[Fact]
	public void GoalScoresOnceHidesTheCarAndResets()
	{
		Play();
		Scenes.Pull(-1, -3);
		Scenes.Steps(25);
		Scenes.Contact("goal");
		// A second goal contact in the same flight adds nothing: one point and one win sound.
		Scenes.Contact("goal");
		Host.Step();
		Assert.Equal(1, ManFire.Score);
		Assert.Equal("shot,win", Played("V"));
		Assert.NotNull(Find("GoalIn"));
		Assert.Null(Find("Car"));
		// Goal 2/1 means one of the two goals the stage asks for, as the 2/0 at the start of the
		// next test shows.
		Assert.Equal("Goal 2/1", Text("Score"));
		Scenes.Steps(50);
		Scenes.Contact("ground");
		Scenes.Steps(100);
		Assert.Null(Find("GoalIn"));
		Assert.NotNull(Find("Car"));
		Assert.Null(Find("V").rigidbody);
		// The bounce on the ground at the goal makes no reset of its own.
		Scenes.Steps(60);
		Assert.False(ManFire.DeadOk);
	}

	[Fact]
	public void ReachingTheTargetWinsAndUnlocksTheNextStage()
	{
		Play();
		Assert.Equal("Goal 2/0", Text("Score"));
		// These two goals reach the target of 2.
		Scenes.Throw(-1, -3, "goal");
		Scenes.Throw(0, -2, "goal");
		Scenes.Steps(10);
		Assert.True(ManFire.WinNext);
		Assert.NotNull(Find("WinCom"));
		Assert.Null(Find("FailCom"));
		// The win sounds play on WinLose, and stage 2 is now open; level2go is put back afterwards
		// so other tests find it locked.
		Assert.Equal("winnext,winnext2", Played("WinLose"));
		Assert.Equal("Jump", Find("Father").GetComponent<Animation>().playing);
		Assert.Equal(2, ManFire.FaceC);
		Assert.True(Scenes.OpenStage(2));
		LoadStage.level2go = 0;
	}

	[Fact]
	public void LastLifeLostEndsTheStage()
	{
		Play();
		Scenes.Throw(0, -2, "ground");
		Scenes.Throw(0, -2, "goal");
		// After two throws, one life is left; the third, lost on the ground, ends the stage with
		// stage 2 still locked.
		Assert.False(ManFire.LifeDead);
		Scenes.Throw(0, -2, "ground");
		Scenes.Steps(10);
		Assert.True(ManFire.LifeDead);
		Assert.True(ManFire.GameFail);
		Assert.Equal("Life 0", Text("Life"));
		Assert.NotNull(Find("FailCom"));
		Assert.Equal("fail,fail2", Played("WinLose"));
		Assert.Equal(0, LoadStage.level2go);
	}

	[Fact]
	public void AGoalOnTheLastLifeShortOfTheTargetLoses()
	{
		Play();
		Scenes.Throw(0, -2, "ground");
		Scenes.Throw(0, -2, "ground");
		// The goal on the last throw brings the count only to 1 of 2, so the stage is lost, and
		// Father plays the Ang clip.
		Scenes.Throw(0, -2, "goal");
		Assert.True(ManFire.GameFail);
		Assert.False(ManFire.WinNext);
		Assert.Equal("Ang", Find("Father").GetComponent<Animation>().playing);
	}

	[Fact]
	public void PauseOnlyWhilePlaying()
	{
		Assert.True(Scenes.OpenStage(1));
		// Escape pauses only once play has started: not during the intro, and not after the stage
		// is won.
		Press(KeyCode.Escape);
		Assert.Null(Find("PauseGui"));
		Scenes.StartPlay();
		Press(KeyCode.Escape);
		Assert.NotNull(Find("PauseGui"));
		Assert.Equal("pause", Played("GameButton"));
		Play();
		// (432, 760) held for three frames is the on-screen pause button; the reload by Play gives
		// a GameButton whose record holds just this one "pause".
		Scenes.Finger(new Vector2(432, 760), TouchPhase.Began, 3);
		Assert.NotNull(Find("PauseGui"));
		Assert.Equal("pause", Played("GameButton"));
		Play();
		Scenes.Throw(0, -2, "goal");
		Scenes.Throw(0, -2, "goal");
		Press(KeyCode.Escape);
		Assert.Null(Find("PauseGui"));
	}

	[Fact]
	public void ManShowsTheClipAndFaceOfEachMoment()
	{
		Play();
		Animation clip = Find("Father").GetComponent<Animation>();
		// Face codes as the test reads them: 0 at rest, 1 on the shot, 3 after a crash on the
		// ground, 2 on a goal.
		Assert.Equal("idledown", clip.playing);
		Assert.Equal(0, ManFire.FaceC);
		Scenes.Pull(0, -2);
		Scenes.Steps(5);
		Assert.Equal("Shot", clip.playing);
		Assert.Equal(1, ManFire.FaceC);
		Scenes.Contact("ground");
		Host.Step();
		Assert.Equal(3, ManFire.FaceC);
		// 160 frames let the crash reset, which the crash test sees done within 150, finish before
		// the next pull.
		Scenes.Steps(160);
		Scenes.Pull(0, -2);
		Scenes.Steps(5);
		Scenes.Contact("goal");
		Host.Step();
		Assert.Equal("Jump", clip.playing);
		Assert.Equal(2, ManFire.FaceC);
	}

	[Fact]
	public void CamerasFollowTheManTheLauncherAndTheCrash()
	{
		Play();
		// The aiming camera eases up to its height before the drag.
		Scenes.Steps(300);
		Transform man = Find("V").transform, camera = Camera.main.transform;
		// The aiming camera is expected 10 behind the man on z.
		Assert.Equal(man.position.z - 10, camera.position.z, 3);
		Scenes.Finger(Camera.main.WorldToScreenPoint(Find("Launcher").transform.position), TouchPhase.Began, 1);
		Scenes.Finger(Camera.main.WorldToScreenPoint(new Vector3(1, -0.1f, -2)), TouchPhase.Moved, 1);
		// While dragged, the man follows the drag point to x 1 and z -2.
		Assert.Equal(1, man.position.x, 3);
		Assert.Equal(-2, man.position.z, 3);
		Scenes.Finger(Vector2.zero, TouchPhase.Ended, 1);
		Scenes.Steps(50);
		// Fifty frames into the flight, CamMan sits on the man, and the camera keeps about 10 from
		// him across the ground, within 0.5.
		Assert.Equal(man.position, Find("CamMan").transform.position);
		Assert.InRange(new Vector3(camera.position.x - man.position.x, 0, camera.position.z - man.position.z).magnitude, 9.5f, 10.5f);
		Scenes.Contact("wall");
		Scenes.Steps(120);
		// After a wall crash and 120 frames, the camera rests near height 7 and z 10.
		Assert.InRange(camera.position.y, 6.5f, 7.5f);
		Assert.Equal(10, camera.position.z, 1);
		// One frame with ManRollCam and its children inactive must log no exception.
		Find("ManRollCam").SetActiveRecursively(false);
		Assert.DoesNotContain("Exception", HostRunTests.Logged(1));
	}

	[Fact]
	public void ScreensScaleTheLayoutAndTheScreenNeverSleeps()
	{
		Scenes.Register();
		Screen.width = 960;
		Screen.height = 1600;
		Application.LoadLevel("Level1");
		Host.Step();
		Assert.Equal(-60, Find("DownT").GetComponent<GUITexture>().pixelInset.x);
		Assert.Equal(120, Find("GameButton").GetComponent<GUITexture>().pixelInset.height);
		// A sleepTimeout of -1 is the engine's value for never sleeping.
		Assert.Equal(-1, Screen.sleepTimeout);
		Scenes.Register();
	}
}
