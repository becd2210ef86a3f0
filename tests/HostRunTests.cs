// The jobs whose objects no scene of the example holds: a host run builds them, as the editor
// would, and drives them through the stand-in's input.
using UnityEngine;
using Xunit;

/// <summary>
/// Input's fields are static and EmptyScene resets only the touches, the mouse button and the tilt,
/// so Input.mousePosition carries over from one test to the next and each test that reads it sets
/// it first.
/// </summary>
public class HostRunTests
{
	// An empty scene with the input at rest.
	static void EmptyScene()
	{
		Scenes.Register();
		// Set after Register, so this entry stands whatever Register put under "Empty"; the
		// delegate builds nothing and leaves the scene for the test to fill.
		Host.scenes["Empty"] = delegate { };
		Input.touches = new Touch[0];
		Input.mouseHeld = false;
		Input.acceleration = Vector3.zero;
		Application.LoadLevel("Empty");
		Host.Step();
	}

	static Camera MainCamera(Vector3 position, Quaternion rotation)
	{
		// The tag and the turn go on before the Camera is added, since AddComponent runs its Awake
		// at once.
		GameObject go = Scenes.Make("Main Camera", position);
		go.tag = "MainCamera";
		go.transform.rotation = rotation;
		return go.AddComponent<Camera>();
	}

	// What the scripts log over some frames.
	internal static string Logged(int frames)
	{
		// Console.Error is pointed at a StringWriter for just these frames and restored after, so
		// the string returned holds only what was written to the error stream during them.
		System.IO.TextWriter stderr = System.Console.Error;
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.Console.SetError(log);
		Scenes.Steps(frames);
		System.Console.SetError(stderr);
		return log.ToString();
	}

	static void Mouse(Vector3 position, bool held)
	{
		// Each call is one frame; position and button stay as set afterwards, so a later Host.Step
		// still sees the button held until another call releases it.
		Input.mousePosition = position;
		Input.mouseHeld = held;
		Host.Step();
	}

	[Fact]
	public void FailAnShrinksItsObjectAway()
	{
		EmptyScene();
		GameObject panel = Scenes.Make("FailCom", Vector3.zero);
		panel.transform.localScale = new Vector3(3.5f, 3.5f, 3.5f);
		panel.AddComponent<FailAn>();
		Scenes.Steps(3);
		Assert.Equal(0.5f, panel.transform.localScale.x, 3);
		Host.Step();
		Assert.Equal(Vector3.zero, panel.transform.localScale);
	}

	[Fact]
	public void FollowManClosesAFifthOfTheGapEachFrame()
	{
		EmptyScene();
		GameObject follower = Scenes.Make("cam", Vector3.zero);
		follower.AddComponent<FollowMan>().target = Scenes.Make("man", new Vector3(10, 0, 0)).transform;
		Host.Step();
		Assert.Equal(2, follower.transform.position.x, 3);
		Assert.Equal(0.8f, follower.transform.position.y, 3);
		Assert.Equal(-0.8f, follower.transform.position.z, 3);
	}

	[Fact]
	public void ObliqueNearPutsTheNearPlaneOnThePlane()
	{
		EmptyScene();
		Camera camera = MainCamera(Vector3.zero, Quaternion.identity);
		camera.gameObject.AddComponent<ObliqueNear>().plane = Scenes.Make("water", new Vector3(0, -2, 0)).transform;
		Scenes.Steps(2);
		foreach (Vector3 onPlane in new Vector3[] { new Vector3(1, -2, 5), new Vector3(-3, -2, 9) }) {
			Vector4 point = camera.worldToCameraMatrix.MultiplyPoint(onPlane);
			// MultiplyPoint gives a Vector3, and its conversion to Vector4 leaves w at zero, which
			// would drop the offset column of the projection; w is set to 1 to project it as a
			// point.
			point.w = 1;
			Vector4 clip = camera.projectionMatrix * point;
			// Normalised depth -1 is the near plane, so two water-plane points at depths 5 and 9
			// both landing there show that the near plane was bent onto the water rather than kept
			// at a fixed distance.
			Assert.Equal(-1, clip.z / clip.w, 3);
		}
	}

	[Fact]
	public void SlingElasticFollowsTheDragAndStraightensOnRelease()
	{
		EmptyScene();
		MainCamera(new Vector3(0, 0, -10), Quaternion.identity);
		GameObject ball = Scenes.Make("ball", Vector3.zero), join = Scenes.Make("join", new Vector3(0, 0, -1));
		ball.tag = "ball";
		ball.AddComponent<SphereCollider>();
		Fire sling = ball.AddComponent<Fire>();
		sling.slingtie1 = Scenes.Make("tie1", new Vector3(-1, 1, -1));
		sling.slingtie2 = Scenes.Make("tie2", new Vector3(1, 1, -1));
		sling.slingjoin = join;
		Host.Step();
		LineRenderer line = ball.GetComponent<LineRenderer>();
		// positions[1] is the elastic's middle point, and it is expected at the join at rest.
		Assert.Equal(join.transform.position, line.positions[1]);
		Mouse(new Vector3(240, 400, 0), true);
		// The join is moved by hand between frames, so the next frame checks that the line follows
		// the join wherever it is.
		join.transform.position = new Vector3(0, -1, -2);
		Mouse(new Vector3(240, 300, 0), true);
		Assert.Equal(join.transform.position, line.positions[1]);
		Mouse(new Vector3(240, 300, 0), false);
		// On release the middle point is expected back at tie1, the elastic drawn straight.
		Assert.Equal(sling.slingtie1.transform.position, line.positions[1]);
		Assert.Equal(2, ball.rigidbody.mass);
	}

	[Fact]
	public void BowNocksPullsWithinMaxAndShootsAtFifteenTimesThePull()
	{
		EmptyScene();
		Camera camera = MainCamera(new Vector3(0, 0, -5), Quaternion.identity);
		GameObject arrow = Scenes.Make("arrow", Vector3.zero), refer = Scenes.Make("refer", Vector3.zero), spher = Scenes.Make("spher", Vector3.zero);
		arrow.AddComponent<Rigidbody>().useGravity = false;
		arrow.AddComponent<e>();
		refer.AddComponent<Rigidbody>().useGravity = false;
		Host.KeepAsPrefab(arrow);
		Host.KeepAsPrefab(refer);
		bowarrow archer = Scenes.Make("archer", Vector3.zero).AddComponent<bowarrow>();
		archer.bow = Scenes.Make("bow", new Vector3(0, 0, 10)).transform;
		archer.holder = Scenes.Make("holder", new Vector3(0, -1, 10)).transform;
		archer.referpos = Scenes.Make("referpos", new Vector3(0, 1, 10)).transform;
		archer.spher = spher.transform;
		archer.prefab_arrow = arrow.transform;
		archer.prefab_refer = refer.transform;
		archer.min = 0.5f;
		archer.max = 3;
		GameObject bowString = Scenes.Make("string", new Vector3(0, 1, 10));
		bowString.AddComponent<LineRenderer>();
		bowString.AddComponent<h>().spher = spher;
		// Screen points come from the camera, so the touches land on the holder and six units
		// below the bow.
		Vector3 nock = camera.WorldToScreenPoint(archer.holder.position), pull = camera.WorldToScreenPoint(new Vector3(0, -6, 10));
		Input.mousePosition = nock;
		Input.mouseHeld = true;
		Scenes.Finger(nock, TouchPhase.Began, 1);
		GameObject shot = GameObject.Find("arrow(Clone)");
		Assert.NotNull(shot);
		Input.mousePosition = pull;
		Scenes.Finger(pull, TouchPhase.Moved, 1);
		// The pull point is 6 below the bow at y 0, and max is 3, so the holder stops at y -3 and
		// the string's middle point follows it.
		Assert.Equal(-3, archer.holder.position.y, 3);
		Assert.Equal(10, archer.holder.position.z, 3);
		Assert.Equal(-3, bowString.GetComponent<LineRenderer>().positions[1].y, 3);
		Input.mouseHeld = false;
		Scenes.Finger(pull, TouchPhase.Ended, 1);
		// Gravity is off on the prefab, so the speed is the launch alone: 15 times the pull of 3
		// gives 45.
		Assert.Equal(45, shot.rigidbody.velocity.magnitude, 2);
		Scenes.Steps(250);
		Assert.Null(GameObject.Find("arrow(Clone)"));
	}

	[Fact]
	public void TouchDragMovesWithinTheOffsetsAndPowerPushesAfterRelease()
	{
		EmptyScene();
		Camera camera = MainCamera(new Vector3(0, 0, -10), Quaternion.identity);
		GameObject ball = Scenes.Make("ball", Vector3.zero);
		ball.AddComponent<SphereCollider>();
		ball.AddComponent<Rigidbody>().useGravity = false;
		ball.AddComponent<power>();
		GameObject template = Scenes.Make("drag", Vector3.zero);
		Host.KeepAsPrefab(template);
		// Fields are set on the kept template before Object.Instantiate makes the copy that the
		// touches below drive.
		TouchDrag drag = template.AddComponent<TouchDrag>();
		drag.obj = ball;
		drag.enabled = true;
		drag.MinOffset = -5;
		drag.MaxOffset = 2.5f;
		drag.ZMinOffset = -5;
		drag.ZMaxOffset = 5;
		Object.Instantiate(template);
		Scenes.Finger(camera.WorldToScreenPoint(Vector3.zero), TouchPhase.Began, 1);
		Scenes.Finger(camera.WorldToScreenPoint(new Vector3(2, 0, 0)), TouchPhase.Moved, 1);
		Assert.Equal(2, ball.transform.position.x, 3);
		Scenes.Finger(camera.WorldToScreenPoint(new Vector3(4, 0, 0)), TouchPhase.Moved, 1);
		// The move to x 4 lies past MaxOffset 2.5, and the object stays at 2, so a move out of
		// range is refused rather than clamped to 2.5.
		Assert.Equal(2, ball.transform.position.x, 3);
		Scenes.Finger(Vector2.zero, TouchPhase.Ended, 1);
		Assert.True(TouchDrag.Ok);
		Touch swipe = new Touch();
		swipe.deltaPosition = new Vector2(10, 5);
		Input.touches = new Touch[] { swipe };
		Host.Step();
		Input.touches = new Touch[0];
		// Each axis comes out at -2 times the swipe: delta x 10 gives velocity x -20, and delta y
		// 5 gives velocity z -10.
		Assert.Equal(-20, ball.rigidbody.velocity.x, 3);
		Assert.Equal(-10, ball.rigidbody.velocity.z, 3);
		Assert.DoesNotContain("Exception", Logged(1));
	}

	[Fact]
	public void MouseDragSlidesTheObjectOnTheGround()
	{
		EmptyScene();
		GameObject eye = Scenes.Make("eye", new Vector3(0, 10, 0));
		// A turn of 90 about x takes the camera's forward from +z to -y, so it looks straight down
		// on the box from height 10.
		eye.transform.rotation = Quaternion.Euler(90, 0, 0);
		eye.AddComponent<Camera>();
		eye.AddComponent<ddddd>();
		GameObject box = Scenes.Make("box", Vector3.zero);
		box.AddComponent<SphereCollider>();
		Mouse(new Vector3(240, 400, 0), true);
		Mouse(new Vector3(400, 400, 0), true);
		float x = box.transform.position.x;
		Assert.True(x > 0.01f);
		Assert.Equal(0, box.transform.position.y);
		Mouse(new Vector3(400, 400, 0), false);
		// With the button up, moving back to 240 leaves the box where the drag put it.
		Mouse(new Vector3(240, 400, 0), false);
		Assert.Equal(x, box.transform.position.x);
	}

	[Fact]
	public void TiltRollsTheObjectWithinTheClamp()
	{
		EmptyScene();
		GameObject rolled = Scenes.Make("car", Vector3.zero);
		rolled.AddComponent<MRo>();
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Host.Step();
		// A roll of -0.3 degrees about x.
		Assert.Equal(Quaternion.Euler(-0.3f, 0, 0).x, rolled.transform.rotation.x, 5);
	}

	[Fact]
	public void RemoteStartXSetsBlaAndAddsATestCode()
	{
		EmptyScene();
		TestCode code = Scenes.Make("net", Vector3.zero).AddComponent<TestCode>();
		code.StartX("x", 1);
		Assert.Equal("newValue...", code.bla);
		// Two: the one made here and the one StartX adds.
		Assert.Equal(2, Object.FindObjectsOfType(typeof(TestCode)).Length);
	}
}
