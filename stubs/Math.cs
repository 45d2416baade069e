// Stand-in for the Unity engine's math types, which is not rebuilt here: only what the game's scripts
// and the stand-in engine use. Rotations follow the engine's conventions: degrees, Euler angles
// applied z, then x, then y, and a positive turn about up going clockwise seen from above.
using System;

namespace UnityEngine
{
	public static class Mathf {
		public const float Deg2Rad = (float) (Math.PI / 180.0);
		public const float Rad2Deg = (float) (180.0 / Math.PI);

		public static float Round (float f) {
			return (float) Math.Round (f);
		}

		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public override string ToString () {
			return string.Format ("({0:0.##}, {1:0.##})", x, y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static float Distance (Vector3 a, Vector3 b) {
			return (a - b).magnitude;
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Mathf.Clamp (t, 0f, 1f);
		}

		public override string ToString () {
			return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		/// <summary>
		/// In degrees, each within 0 to 360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				return new Vector3 (Degrees (Math.Asin (Mathf.Clamp (2f * (w * x - y * z), -1f, 1f))),
					Degrees (Math.Atan2 (2f * (x * z + w * y), 1f - 2f * (x * x + y * y))),
					Degrees (Math.Atan2 (2f * (x * y + w * z), 1f - 2f * (x * x + z * z))));
			}
		}

		static float Degrees (double radians) {
			float degrees = (float) (radians * Mathf.Rad2Deg) % 360f;
			return degrees < 0f ? degrees + 360f : degrees;
		}

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			double half = angle * Mathf.Deg2Rad / 2.0;
			float s = (float) Math.Sin (half) / axis.magnitude;
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float) Math.Cos (half));
		}

		public static Quaternion Euler (float x, float y, float z) {
			return AngleAxis (y, Vector3.up) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, new Vector3 (0, 0, 1));
		}

		/// <summary>
		/// Faces forward with the world's up kept up.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward) {
			return Euler ((float) -Math.Asin (forward.y / forward.magnitude) * Mathf.Rad2Deg,
				(float) Math.Atan2 (forward.x, forward.z) * Mathf.Rad2Deg, 0f);
		}

		public static Quaternion Inverse (Quaternion q) {
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		static float Dot (Quaternion a, Quaternion b) {
			return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		}

		public static float Angle (Quaternion a, Quaternion b) {
			return (float) Math.Acos (Math.Min (Math.Abs (Dot (a, b)), 1f)) * 2f * Mathf.Rad2Deg;
		}

		/// <summary>
		/// Blends along the shorter way and normalises the result.
		/// </summary>
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp (t, 0f, 1f);
			float u = Dot (a, b) < 0f ? -t : t;
			Quaternion q = new Quaternion (a.x * (1 - t) + b.x * u, a.y * (1 - t) + b.y * u, a.z * (1 - t) + b.z * u, a.w * (1 - t) + b.w * u);
			float length = (float) Math.Sqrt (Dot (q, q));
			return new Quaternion (q.x / length, q.y / length, q.z / length, q.w / length);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			Quaternion q = rotation * new Quaternion (point.x, point.y, point.z, 0f) * Inverse (rotation);
			return new Vector3 (q.x, q.y, q.z);
		}

		public override string ToString () {
			return eulerAngles.ToString ();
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

		public static bool operator == (Rect a, Rect b) {
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		public static bool operator != (Rect a, Rect b) {
			return !(a == b);
		}

		public override string ToString () {
			return string.Format ("(x {0:0.###}, y {1:0.###}, width {2:0.###}, height {3:0.###})", x, y, width, height);
		}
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
}
