// The device's side of the Unity player: typed commands become taps, drags, keys and frames on the
// stand-in engine, and what the screen shows is printed. Tests drive the game through Run as well.
using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Turns one typed command into input and frames on the engine, and returns the text that command
/// produced.
/// </summary>
public static class Host {
	/// <summary>
	/// Set once a frame reports the "quit" event; Program's read loop stops when it is true.
	/// </summary>
	public static bool quit;

	/// <summary>Registers the scenes, clears the device's state and loads the menu, as a fresh start.</summary>
	public static void Start () {
		// The keys "1" and "2" are the same strings LevelPageScene.levels gives each level
		// button's levelName.
		Player.scenes ["Menu"] = MenuScene.Build;
		Player.scenes ["LevelPage"] = LevelPageScene.Build;
		Player.scenes ["Loading"] = LevelPageScene.BuildLoading;
		Player.scenes ["1"] = LevelScenes.BuildLevel1;
		Player.scenes ["2"] = LevelScenes.BuildLevel2;
		// Clearing the saved values means a start never sees progress or settings from an earlier
		// run in the same process.
		PlayerPrefs.values.Clear ();
		Application.platform = RuntimePlatform.Android;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		AudioListener.pause = false;
		quit = false;
		Player.happened.Clear ();
		// Loaded last, so the menu is built against the state reset above.
		Player.Load ("Menu");
	}

	public static string Run (string line) {
		StringWriter o = new StringWriter ();
		// Splitting on spaces and tabs with empty entries dropped turns "  tap   PlayBtn" into
		// ["tap", "PlayBtn"], and a blank line into no words, which is the "" case.
		string[] w = line.Split (new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w.Length == 0 ? "" : w [0]) {
			case "": break;
			// A tap is a drag of 0, 0, so it takes the same two frames.
			case "tap": Press (o, w [1], 0, 0); break;
			case "drag": Press (o, w [1], float.Parse (w [2]), float.Parse (w [3])); break;
			case "key":
				// The key name is matched ignoring case, so "key escape" gives KeyCode.Escape, and
				// one frame runs so Update can see it.
				Input.keys.Add ((KeyCode)Enum.Parse (typeof (KeyCode), w [1], true));
				Player.Frame ();
				break;
			case "wait":
				// Runs N frames; a count of zero or less runs none.
				for (int i = int.Parse (w [1]); i > 0; i--) Player.Frame ();
				break;
			case "show": Show (o, w [1]); break;
			case "list":
				foreach (GameObject go in Player.objects)
					if (go.activeInHierarchy && OnScreen (go)) o.WriteLine (go.name + " " + go.transform.position);
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.values) o.WriteLine (pref.Key + " = " + pref.Value);
				break;
			case "send":
				GameObject receiver = Target (o, w [1]);
				if (receiver != null) receiver.SendMessage (w [2]);
				break;
			case "background":
				// Walks a copy of the list, so a handler that adds or removes objects does not
				// change the list being iterated.
				foreach (GameObject go in Player.objects.ToArray ()) go.SendMessage ("OnApplicationPause", w [1] == "on");
				break;
			case "net":
				Application.internetReachability = w [1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
				break;
			case "platform": Application.platform = (RuntimePlatform)Enum.Parse (typeof (RuntimePlatform), w [1], true); break;
			case "load": Player.Load (w [1]); break;
			default: o.WriteLine ("unknown command: " + w [0]); break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			o.WriteLine ("bad command: " + line);
		}
		// Events are drained after every command, including a bad one, so their output stays with
		// the command that caused them.
		foreach (string what in Player.happened) {
			o.WriteLine ("> " + what);
			quit |= what == "quit";
		}
		// Cleared so the next command does not print the same events again.
		Player.happened.Clear ();
		return o.ToString ();
	}

	/// <summary>A finger on the object's point on screen, moved by dx, dy pixels and lifted a frame later.</summary>
	static void Press (TextWriter o, string name, float dx, float dy) {
		GameObject go = Target (o, name);
		if (go == null) return;
		if (!OnScreen (go)) {
			o.WriteLine (name + " is off the screen");
			return;
		}
		// The press starts at the object's own point on screen, as seen by the main camera.
		Input.mousePosition = Camera.main.WorldToScreenPoint (go.transform.position);
		Input.down = true;
		Player.Frame ();
		// The offset is applied only before the release frame, so "drag X -300 0" presses on X and
		// releases 300 pixels to its left.
		Input.mousePosition += new Vector3 (dx, dy, 0);
		Input.up = true;
		Player.Frame ();
	}

	static bool OnScreen (GameObject go) {
		Camera c = Camera.main;
		Vector3 p = c.WorldToScreenPoint (go.transform.position);
		// The bounds are inclusive, and only x and y are checked.
		return p.x >= 0 && p.y >= 0 && p.x <= c.pixelWidth && p.y <= c.pixelHeight;
	}

	static GameObject Target (TextWriter o, string name) {
		// When Find returns null but an object of that name is in the list, it is reported as
		// inactive rather than missing.
		GameObject go = GameObject.Find (name);
		if (go == null) o.WriteLine (Player.objects.Exists (x => x.name == name) ? name + " is inactive" : "no object " + name);
		return go;
	}

	static void Show (TextWriter o, string name) {
		// An active object of the name wins; otherwise an inactive one is shown, so hidden dialogs
		// can still be inspected.
		GameObject go = Player.objects.Find (x => x.name == name && x.activeInHierarchy) ?? Player.objects.Find (x => x.name == name);
		if (go == null) {
			o.WriteLine ("no object " + name);
			return;
		}
		Transform t = go.transform;
		o.WriteLine (name + (go.activeInHierarchy ? " active" : " inactive") + " at " + t.position + " scale " + t.localScale + " rotation " + t.eulerAngles);
		// Each component is tested against every type; a SpriteRenderer prints its sprite and
		// skips the materials branch.
		foreach (Component c in go.components) {
			if (c is Collider && !((Collider)c).enabled) o.WriteLine ("  collider off");
			if (c is SpriteRenderer) {
				Color k = ((SpriteRenderer)c).color;
				o.WriteLine ("  sprite " + Name (((SpriteRenderer)c).sprite) + " colour " + new Vector3 (k.r, k.g, k.b) + " alpha " + k.a);
			} else if (c is Renderer)
				foreach (Material m in ((Renderer)c).materials) o.WriteLine ("  texture " + Name (m.mainTexture) + " shader " + Name (m.shader));
			if (c is MeshFilter) o.WriteLine ("  mesh " + Name (((MeshFilter)c).mesh));
			if (c is TextMesh) o.WriteLine ("  text \"" + ((TextMesh)c).text + "\"");
			if (c is GUIText) o.WriteLine ("  text \"" + ((GUIText)c).text + "\"");
			if (c is Animator) foreach (var b in ((Animator)c).bools) o.WriteLine ("  animator " + b.Key + " " + b.Value);
			if (c is AudioSource) o.WriteLine ("  sound " + Name (((AudioSource)c).clip) + (((AudioSource)c).isPlaying ? " playing" : " stopped"));
		}
	}

	/// <summary>
	/// A null asset prints as "none".
	/// </summary>
	static string Name (UnityEngine.Object asset) { return asset == null ? "none" : asset.name; }
}
