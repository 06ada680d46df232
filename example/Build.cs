// Helpers for the scene builders: objects with a position, a box collider, a sprite, and named blank
// placeholders for art and sound (no .unity files: scenes are built in code).
using UnityEngine;

public static class Build {
	public static GameObject Obj (string name, GameObject parent, float x, float y, float z = 0) {
		GameObject go = new GameObject (name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}

	/// <summary>A tappable object: a box collider of the given size and a sprite named after it.</summary>
	public static GameObject Button (string name, GameObject parent, float x, float y, float width, float height, float z = 0) {
		GameObject go = Obj (name, parent, x, y, z);
		go.transform.localScale = new Vector3 (width, height, 1);
		go.AddComponent<BoxCollider> ();
		go.AddComponent<SpriteRenderer> ().sprite = Asset<Sprite> (name);
		return go;
	}

	public static T Asset<T> (string name) where T : Object, new() {
		return new T { name = name };
	}

	public static GameObject Camera () {
		GameObject go = Obj ("Camera", null, 0, 0, -10);
		go.AddComponent<Camera> ();
		return go;
	}
}
