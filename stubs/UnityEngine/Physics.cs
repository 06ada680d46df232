// Stand-in for Unity's camera and physics: an orthographic camera looking along +Z, box colliders
// from world position and scale (rotation is not taken into account), rays against them, and bodies
// that an impulse sets moving. Not Unity's code, only what the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine {

	public class Camera : Behaviour {
		public float orthographicSize = 6;
		public int pixelWidth = 960;
		public int pixelHeight = 640;

		public static Camera main {
			get {
				foreach (GameObject go in Player.objects) {
					Camera c = go.GetComponent<Camera> ();
					if (c != null && c.enabled && go.activeInHierarchy) return c;
				}
				return null;
			}
		}

		float PixelsPerUnit { get { return pixelHeight / (2 * orthographicSize); } }

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - pixelWidth / 2f) / PixelsPerUnit, c.y + (p.y - pixelHeight / 2f) / PixelsPerUnit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) * PixelsPerUnit + pixelWidth / 2f, (p.y - c.y) * PixelsPerUnit + pixelHeight / 2f, p.z - c.z);
		}

		public Vector3 ScreenToViewportPoint (Vector3 p) { return new Vector3 (p.x / pixelWidth, p.y / pixelHeight, p.z); }
		public Ray ScreenPointToRay (Vector3 p) { return new Ray (ScreenToWorldPoint (new Vector3 (p.x, p.y, 0)), Vector3.forward); }
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public class Collider : Behaviour {
		public bool isTrigger;

		Vector3 Min { get { return transform.position - Half; } }
		Vector3 Max { get { return transform.position + Half; } }
		Vector3 Half { get { Vector3 s = transform.localScale; return new Vector3 (System.Math.Abs (s.x), System.Math.Abs (s.y), System.Math.Abs (s.z)) * 0.5f; } }

		internal bool Overlaps (Collider other) {
			for (int a = 0; a < 3; a++)
				if (Min [a] > other.Max [a] || other.Min [a] > Max [a]) return false;
			return true;
		}

		/// <summary>The ray against this box, skipped while the collider is off or its object inactive.</summary>
		public bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit ();
			if (!enabled || !gameObject.activeInHierarchy) return false;
			float near = 0, far = maxDistance;
			for (int a = 0; a < 3; a++) {
				float o = ray.origin [a], d = ray.direction [a];
				if (System.Math.Abs (d) < 1e-6f) {
					if (o < Min [a] || o > Max [a]) return false;
					continue;
				}
				float t1 = (Min [a] - o) / d, t2 = (Max [a] - o) / d;
				near = System.Math.Max (near, System.Math.Min (t1, t2));
				far = System.Math.Min (far, System.Math.Max (t1, t2));
				if (near > far) return false;
			}
			hitInfo.collider = this;
			hitInfo.distance = near;
			return true;
		}
	}

	public class BoxCollider : Collider {
	}

	public static class Physics {
		/// <summary>Every collider the ray meets, nearest first.</summary>
		public static RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float distance) {
			List<RaycastHit> hits = new List<RaycastHit> ();
			foreach (GameObject go in Player.objects) {
				RaycastHit hit;
				if (go.collider != null && go.collider.Raycast (new Ray (origin, direction), out hit, distance)) hits.Add (hit);
			}
			hits.Sort ((a, b) => a.distance.CompareTo (b.distance));
			return hits.ToArray ();
		}
	}

	public enum ForceMode { Impulse }

	/// <summary>A body of mass 1 with no gravity: an impulse adds to its velocity, which moves it each frame.</summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public void AddForce (Vector3 force, ForceMode mode) { velocity += force; }
	}
}
