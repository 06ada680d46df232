// Drives the game as the typed commands do, from a fresh start of the program.
using System.Text;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class Game {
	/// <summary>Starts the program anew (menu, empty prefs, online Android) and runs the commands.</summary>
	public static string Start (params string[] commands) {
		Host.Start ();
		return Do (commands);
	}

	public static string Do (params string[] commands) {
		StringBuilder output = new StringBuilder ();
		foreach (string command in commands) output.Append (Host.Run (command));
		return output.ToString ();
	}

	public static GameObject Obj (string name) { return Player.objects.Find (go => go.name == name); }
	public static Vector3 Pos (string name) { return Obj (name).transform.position; }
	public static bool Active (string name) { return Obj (name).activeInHierarchy; }
	public static float Alpha (string name) { return Obj (name).GetComponent<SpriteRenderer> ().color.a; }
}
