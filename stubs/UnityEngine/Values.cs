// Stand-in for Unity's value types: vectors, rotations (Unity's Z, X, Y Euler order), colours and the
// maths the game's scripts call. Random is seeded, so that runs repeat exactly.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static readonly Vector3 zero = new Vector3 (0, 0, 0);
		public static readonly Vector3 up = new Vector3 (0, 1, 0);
		public static readonly Vector3 forward = new Vector3 (0, 0, 1);

		/// <summary>
		/// Any index other than 0 or 1 gives z here; Unity's indexer throws for an index outside 0
		/// to 2.
		/// </summary>
		public float this [int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01 (t); }
		/// <summary>
		/// Prints up to two decimals with trailing zeros dropped; Unity 4 prints one fixed decimal.
		/// </summary>
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			float half = angle * Mathf.Deg2Rad / 2, s = (float)Math.Sin (half) / axis.magnitude;
			return new Quaternion { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = (float)Math.Cos (half) };
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion {
				x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z
			};
		}

		/// <summary>Degrees from 0 to 360 about X, Y and Z.</summary>
		public Vector3 eulerAngles {
			get {
				float ax = (float)Math.Asin (Math.Max (-1, Math.Min (1, 2 * (w * x - y * z))));
				float ay = (float)Math.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				float az = (float)Math.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ax), Degrees (ay), Degrees (az));
			}
		}

		/// <summary>
		/// Angles are rounded to three decimals here, which Unity does not do.
		/// </summary>
		static float Degrees (float radians) { return (float)Math.Round ((radians * Mathf.Rad2Deg + 360) % 360, 3) % 360; }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf {
		public const float Rad2Deg = (float)(180 / Math.PI);
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
		public static float Clamp01 (float value) { return Math.Max (0, Math.Min (1, value)); }
	}

	public static class Random {
		static readonly System.Random source = new System.Random (1);
		public static float Range (float min, float max) { return min + (float)source.NextDouble () * (max - min); }
	}
}
