// Stand-in for the Unity 4 engine (UnityEngine.dll), which is not rebuilt here: objects, components and
// scripts, with only the members that the game's scripts and the example host call. The hierarchy is
// translation only: a child's position is its parent's plus its own, and its scale is its own.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Only a GameObject can be copied in this stub, and any other Object fails the cast,
		/// whereas Unity's Instantiate also clones a component together with its object.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object {
		public readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public bool activeSelf = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }

		/// <summary>
		/// Only the flag changes here; Unity would also call OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			// No Awake or OnEnable is called here, unlike Unity's AddComponent; a script's first
			// call is Start in the next Player.Frame.
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in components)
				if (c is T) return c as T;
			return null;
		}

		public T GetComponentInChildren<T> () where T : class {
			T found = GetComponent<T> ();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild (i).gameObject.GetComponentInChildren<T> ();
			return found;
		}

		/// <summary>Calls the named method on every script of this object that has one.</summary>
		public void SendMessage (string methodName, object value = null) {
			// A message that no script receives is ignored here, whereas Unity's default option
			// logs an error.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour) Player.Call ((MonoBehaviour)c, methodName, value);
		}

		public static GameObject Find (string name) {
			foreach (GameObject go in Player.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		internal GameObject Copy (Transform parent) {
			GameObject copy = new GameObject (name + (parent == null ? "(Clone)" : ""));
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
				if (!(c is Transform)) copy.components.Add (c.CopyTo (copy));
			for (int i = 0; i < transform.childCount; i++)
				transform.GetChild (i).gameObject.Copy (copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T> (); }
		public T GetComponentInChildren<T> () where T : class { return gameObject.GetComponentInChildren<T> (); }

		internal virtual Component CopyTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.AngleAxis (0, Vector3.up);
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position, as in Unity.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = world;
			}
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Euler (value); }
		}

		/// <summary>Turns about the object's own axes.</summary>
		public void Rotate (float x, float y, float z) { rotation = rotation * Euler (new Vector3 (x, y, z)); }

		static Quaternion Euler (Vector3 angles) {
			return Quaternion.AngleAxis (angles.y, Vector3.up) * Quaternion.AngleAxis (angles.x, new Vector3 (1, 0, 0)) * Quaternion.AngleAxis (angles.z, Vector3.forward);
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Player.Start (this, routine); }
		public void StartCoroutine (string methodName) { Player.Start (this, (IEnumerator)Player.Call (this, methodName, null)); }

		internal override Component CopyTo (GameObject owner) {
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo (owner);
			copy.started = false;
			return copy;
		}
	}

	public class HideInInspector : System.Attribute {
	}
}
