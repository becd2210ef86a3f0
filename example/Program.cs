// The start: opens a stage from the level select and plays it as a player would, through the
// engine's stand-in in stubs/, printing what the game shows. The scripts' own log goes to
// standard error. Arguments: [STAGE] [X,Z:OUTCOME ...], where OUTCOME is goal, ground or wall.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		if (args.Length == 0)
			args = new string[] { "1", "-1,-3:goal", "0,-2:ground" };
		int stage;
		if (!int.TryParse(args[0], out stage)) {
			Console.Error.WriteLine("usage: [STAGE] [X,Z:OUTCOME ...], OUTCOME goal, ground or wall");
			return 2;
		}
		if (!Scenes.OpenStage(stage)) {
			Console.WriteLine("stage " + stage + " did not open: it is locked, so its button is not shown");
			Console.WriteLine("unlocked stages: " + string.Join(", ", Unlocked()));
			return 0;
		}
		Console.WriteLine("stage " + stage + ": " + Scenes.Goals + " goals to score with " + Scenes.Lives + " lives");
		Scenes.StartPlay();
		GameObject man = GameObject.Find("V");
		Animation clip = GameObject.Find("Father").GetComponent<Animation>();
		for (int i = 1; i < args.Length; i++) {
			string[] parts = args[i].Split(':', ',');
			float x, z;
			if (parts.Length != 3 || !float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out z) || Array.IndexOf(new string[] { "goal", "ground", "wall" }, parts[2]) < 0) {
				Console.Error.WriteLine("not a throw: " + args[i] + " (X,Z:goal, X,Z:ground or X,Z:wall)");
				return 2;
			}
			if (ManFire.WinNext || ManFire.GameFail) {
				Console.WriteLine("throw " + i + ": not played, the stage is over");
				continue;
			}
			Scenes.Pull(x, z);
			Host.Step();
			Rigidbody body = man.rigidbody;
			if (!body) {
				Console.WriteLine("throw " + i + " to (" + x + ", " + z + "): the pull was too short, nothing fired");
				continue;
			}
			// The force that the launch added, less the gravity of the same step.
			Vector3 gained = body.velocity;
			gained.y += 9.81f * Time.deltaTime;
			Console.WriteLine("throw " + i + " to (" + x + ", " + z + "): launched with force " + gained * (body.mass / Time.deltaTime) + ", " + parts[2]);
			Scenes.Steps(24);
			string flying = clip.playing;
			Scenes.Contact(parts[2]);
			Scenes.Steps(160);
			Console.WriteLine("  shows \"" + GameObject.Find("Score").GetComponent<GUIText>().text + "\" and \"" + GameObject.Find("Life").GetComponent<GUIText>().text + "\"");
			Console.WriteLine("  sounds: " + Sounds());
			Console.WriteLine("  man's clip: " + flying + " in flight, " + clip.playing + " after");
		}
		Console.WriteLine(ManFire.WinNext ? "stage " + stage + " won" : ManFire.GameFail ? "stage " + stage + " lost" : "stage " + stage + " still in play");
		Console.WriteLine("unlocked stages: " + string.Join(", ", Unlocked()));
		return 0;
	}

	// The clips played since the last call, and forgets them.
	static string Sounds()
	{
		List<string> names = new List<string>();
		foreach (AudioSource source in (AudioSource[])UnityEngine.Object.FindObjectsOfType(typeof(AudioSource))) {
			foreach (AudioClip played in source.played)
				names.Add(played.name);
			source.played.Clear();
		}
		return names.Count == 0 ? "none" : string.Join(", ", names);
	}

	// Stage 1, and those whose LoadStage flag is 1.
	static List<int> Unlocked()
	{
		List<int> open = new List<int> { 1 };
		for (int n = 2; n <= 36; n++)
			if ((int)typeof(LoadStage).GetField("level" + n + "go").GetValue(null) == 1)
				open.Add(n);
		return open;
	}
}
