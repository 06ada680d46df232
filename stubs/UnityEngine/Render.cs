// Stand-in for what Unity's renderer and audio would do: nothing is drawn or heard, the state is kept on
// the components for the host to show. Textures, meshes, shaders, sprites and clips are named blank
// placeholders.
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture : Object {
	}

	public class Mesh : Object {
	}

	public class Shader : Object {
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
		public Shader shader;
		internal Renderer owner;

		public Material () {
		}

		public Material (Material source) {
			name = source.name;
			mainTexture = source.mainTexture;
			shader = source.shader;
		}

		internal Material CopyFor (Renderer renderer) {
			Material copy = (Material)MemberwiseClone ();
			copy.owner = renderer;
			return copy;
		}
	}

	/// <summary>
	/// Reading material or materials gives the renderer its own copies of its materials (an empty slot
	/// stays empty), so the shared ones are left unchanged; materials returns a copy of the array.
	/// </summary>
	public class Renderer : Component {
		Material[] slots = { new Material () };

		public Material[] materials {
			get {
				for (int i = 0; i < slots.Length; i++)
					if (slots [i] != null && slots [i].owner != this) slots [i] = slots [i].CopyFor (this);
				return (Material[])slots.Clone ();
			}
			set { slots = (Material[])value.Clone (); }
		}

		public Material material {
			get { return materials [0]; }
			set { slots [0] = value; }
		}

		internal override Component CopyTo (GameObject owner) {
			Renderer copy = (Renderer)base.CopyTo (owner);
			copy.slots = (Material[])slots.Clone ();
			return copy;
		}
	}

	public class MeshRenderer : Renderer {
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class MeshFilter : Component {
		public Mesh mesh;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Animator : Behaviour {
		public readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools [name] = value; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying;

		public void Play () {
			if (!isPlaying) Player.Happened ("sound " + clip.name + " plays" + Muted ());
			isPlaying = true;
		}

		public void Pause () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip, float volume = 1f) { Player.Happened ("sound " + clip.name + Muted ()); }
		static string Muted () { return AudioListener.pause ? " (muted)" : ""; }
	}

	public static class AudioListener {
		static bool paused;
		public static bool pause {
			get { return paused; }
			set {
				if (value != paused) Player.Happened (value ? "audio paused" : "audio resumed");
				paused = value;
			}
		}
	}
}
