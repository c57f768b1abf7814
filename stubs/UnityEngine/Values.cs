// Stand-in for the Unity engine: vectors, colours, rectangles, Mathf, Random and the ray types.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Vector4 {
		public float x, y, z, w;

		public Vector4 (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Quaternion {
		/// <summary>
		/// All fields are zero here, where Unity's identity has w equal to 1.
		/// </summary>
		public static readonly Quaternion identity = new Quaternion ();
	}

	public struct Color {
		public float r, g, b, a;
		public static readonly Color white = new Color { r = 1, g = 1, b = 1, a = 1 };

		public static implicit operator Color (Vector4 v) {
			return new Color { r = v.x, g = v.y, b = v.z, a = v.w };
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		/// <summary>
		/// Throws when nothing was hit, where Unity gives null.
		/// </summary>
		public Transform transform { get { return collider.transform; } }

		public static implicit operator bool (RaycastHit2D hit) {
			return hit.collider != null;
		}
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public static float PingPong (float t, float length) {
			// A negative t gives a value outside 0 to length here; Unity wraps t first, so it
			// cannot.
			return length - Math.Abs (t % (2 * length) - length);
		}
	}

	public static class Random {
		private static System.Random random = new System.Random ();

		/// <summary>Starts the sequence again from the seed, so a run can be repeated.</summary>
		public static int seed {
			set { random = new System.Random (value); }
		}

		public static float Range (float min, float max) {
			return min + (float) random.NextDouble () * (max - min);
		}

		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					Vector3 v = new Vector3 (Range (-1, 1), Range (-1, 1), Range (-1, 1));
					if (v.x * v.x + v.y * v.y + v.z * v.z <= 1) return v;
				}
			}
		}
	}
}
