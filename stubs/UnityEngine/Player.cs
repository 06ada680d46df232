// Stand-in for the Unity player loop and the device: scenes registered by the host, frames of a fixed
// 1/60 s, input set by the host, and a list of what happened (scene loaded, address opened, vibration,
// sound played, audio paused or resumed, quit) for the host to print. Not Unity's code, only what the
// game's scripts rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Player {
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly List<string> happened = new List<string> ();
		public static string scene;
		internal static string pending;
		internal static string loadingLevel;
		internal static AsyncOperation loading;
		internal static int frameCount;
		static readonly List<Routine> routines = new List<Routine> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wait;
			public int frame;
		}

		public static void Happened (string what) { happened.Add (what); }

		/// <summary>Replaces the scene's objects with those that the scene's builder makes.</summary>
		public static void Load (string name) {
			Action build;
			if (name == null || !scenes.TryGetValue (name, out build)) {
				Debug.Log ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pending = loadingLevel = null;
			// The old objects are dropped without OnDisable or OnDestroy, which Unity calls when a
			// level is unloaded.
			objects.Clear ();
			routines.Clear ();
			touching.Clear ();
			scene = name;
			build ();
			if (loading != null) {
				loading.isDone = true;
				loading = null;
			}
			Happened ("loaded " + name);
		}

		/// <summary>One frame: Start, Update, coroutines, bodies, triggers, then a requested load.</summary>
		public static void Frame () {
			frameCount++;
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components)
					if (c is MonoBehaviour) scripts.Add ((MonoBehaviour)c);
			foreach (MonoBehaviour s in scripts)
				if (!s.started && Runs (s)) {
					s.started = true;
					Call (s, "Start", null);
				}
			foreach (MonoBehaviour s in scripts)
				if (s.started && Runs (s)) Call (s, "Update", null);
			foreach (Routine r in routines.ToArray ()) {
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove (r);
				else if (r.frame != frameCount && !(r.body.Current is AsyncOperation && !((AsyncOperation)r.body.Current).isDone)
				         && (r.wait -= Time.deltaTime) <= 0.0001f) Resume (r);
			}
			// Unity runs its physics step and OnTriggerEnter before Update; here triggers come
			// after Update and the coroutines.
			List<Collider> colliders = new List<Collider> ();
			foreach (GameObject go in objects.ToArray ()) {
				if (!go.activeInHierarchy) continue;
				if (go.rigidbody != null) go.transform.position += go.rigidbody.velocity * Time.deltaTime;
				if (go.collider != null && go.collider.enabled) colliders.Add (go.collider);
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders [i], b = colliders [j];
					// Unity sends trigger events only when one of the two objects has a Rigidbody;
					// this stub needs none.
					if (!(a.isTrigger || b.isTrigger) || !a.Overlaps (b)) continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b))) continue;
					a.gameObject.SendMessage ("OnTriggerEnter", b);
					b.gameObject.SendMessage ("OnTriggerEnter", a);
				}
			touching = now;
			Input.down = Input.up = false;
			Input.keys.Clear ();
			// A level asked for this frame loads now; an asynchronous one a frame later.
			string name = pending;
			pending = loadingLevel;
			loadingLevel = null;
			if (name != null) Load (name);
		}

		static bool Runs (MonoBehaviour s) { return s.enabled && s.gameObject.activeInHierarchy; }

		/// <summary>Calls a script's method by name, if it has one; an exception is logged and play goes on.</summary>
		internal static object Call (MonoBehaviour script, string methodName, object value) {
			MethodInfo method = script.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return null;
			try {
				return method.Invoke (script, method.GetParameters ().Length == 0 ? null : new object[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + " in " + script.GetType ().Name + "." + methodName + ": " + e.InnerException.Message);
				return null;
			}
		}

		internal static void Start (MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body, frame = frameCount };
			routines.Add (r);
			Resume (r);
		}

		static void Resume (Routine r) {
			try {
				if (!r.body.MoveNext ()) {
					routines.Remove (r);
					return;
				}
			} catch (Exception e) {
				Debug.Log (e.GetType ().Name + " in a coroutine of " + r.owner.GetType ().Name + ": " + e.Message);
				routines.Remove (r);
				return;
			}
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.wait = w == null ? 0 : w.seconds;
		}
	}

	public static class Application {
		/// <summary>
		/// These are fixed values here; Unity reports the real platform and network state.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string loadedLevelName { get { return Player.scene; } }
		public static void LoadLevel (string name) { Player.pending = name; }

		public static AsyncOperation LoadLevelAsync (string name) {
			Player.loadingLevel = name;
			return Player.loading = new AsyncOperation ();
		}

		public static void OpenURL (string url) { Player.Happened ("opened " + url); }
		public static void Quit () { Player.Happened ("quit"); }
	}

	public class AsyncOperation {
		public bool isDone;
		/// <summary>
		/// Progress stays 0.9 here even once isDone is set, whereas Unity's rises during the load
		/// and reads 1 when done.
		/// </summary>
		public float progress = 0.9f;
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public enum RuntimePlatform { Android, MetroPlayerX86, MetroPlayerARM, WP8Player }

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public enum KeyCode { Escape, Space }

	/// <summary>The host sets the pointer, the press and release of this frame, and the keys held.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool down;
		public static bool up;
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
		public static bool GetKey (KeyCode key) { return keys.Contains (key); }
		public static bool GetKeyDown (string name) { return keys.Contains ((KeyCode)Enum.Parse (typeof (KeyCode), name, true)); }
	}

	public static class Time {
		/// <summary>
		/// Time.deltaTime is a constant 1/60 s here; Unity's is the measured length of each frame.
		/// </summary>
		public const float deltaTime = 1f / 60f;
		public static int frameCount { get { return Player.frameCount; } }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int> ();
		public static void SetInt (string key, int value) { values [key] = value; }

		public static int GetInt (string key) {
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.Error.WriteLine (message); }
	}

	public static class Handheld {
		public static void Vibrate () { Player.Happened ("vibration"); }
	}
}
