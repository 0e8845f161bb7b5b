// Stand-in for Unity's math types: Vector2, Vector3, Quaternion, Rect, Color and Random, with
// Unity's conventions (left-handed, Euler angles applied Z, X then Y, degrees).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 one => new Vector3 (1, 1, 1);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 right => new Vector3 (1, 0, 0);

		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator - (Vector3 a) => new Vector3 (-a.x, -a.y, -a.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);

		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;
		public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 Scale (Vector3 a, Vector3 b) => new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion (0, 0, 0, 1);
		const float Deg = (float)(Math.PI / 180);

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			var n = axis.normalized * (float)Math.Sin (angle * Deg / 2);
			return new Quaternion (n.x, n.y, n.z, (float)Math.Cos (angle * Deg / 2));
		}

		public static Quaternion Euler (float x, float y, float z) => AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);
		public static Quaternion Euler (Vector3 e) => Euler (e.x, e.y, e.z);

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var u = new Vector3 (q.x, q.y, q.z);
			var t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}

		public static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);
		public static float Dot (Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		public static float Angle (Quaternion a, Quaternion b) => (float)Math.Acos (Math.Min (Math.Abs (Dot (a, b)), 1)) * 2 / Deg;

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp (t, 0, 1);
			float d = Dot (a, b);
			if (d < 0) { b = new Quaternion (-b.x, -b.y, -b.z, -b.w); d = -d; }
			double th = Math.Acos (Math.Min (d, 1)), s = Math.Sin (th);
			float wa = s < 1e-6 ? 1 - t : (float)(Math.Sin ((1 - t) * th) / s), wb = s < 1e-6 ? t : (float)(Math.Sin (t * th) / s);
			return new Quaternion (a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}

		public static Quaternion RotateTowards (Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float angle = Angle (from, to);
			// A negative maxDegreesDelta returns from unchanged, because Slerp clamps t to 0;
			// Unity turns away from to instead.
			return angle == 0 ? to : Slerp (from, to, Math.Min (1, maxDegreesDelta / angle));
		}

		public static Quaternion LookRotation (Vector3 forward) => LookRotation (forward, Vector3.up);
		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			var f = forward.normalized;
			var r = Vector3.Cross (up, f).normalized;
			if (r.magnitude == 0) r = Vector3.right;
			var u = Vector3.Cross (f, r);
			float tr = r.x + u.y + f.z;
			if (tr > 0) {
				float s = 0.5f / (float)Math.Sqrt (tr + 1);
				return new Quaternion ((u.z - f.y) * s, (f.x - r.z) * s, (r.y - u.x) * s, 0.25f / s);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = 2 * (float)Math.Sqrt (1 + r.x - u.y - f.z);
				return new Quaternion (0.25f * s, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = 2 * (float)Math.Sqrt (1 + u.y - r.x - f.z);
				return new Quaternion ((u.x + r.y) / s, 0.25f * s, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float k = 2 * (float)Math.Sqrt (1 + f.z - r.x - u.y);
			return new Quaternion ((f.x + r.z) / k, (f.y + u.z) / k, 0.25f * k, (r.y - u.x) / k);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color (1, 1, 1);
		public static Color red => new Color (1, 0, 0);
		public static Color green => new Color (0, 1, 0);
		public static Color blue => new Color (0, 0, 1);
		public static Color cyan => new Color (0, 1, 1);
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random ();
		public static int Range (int min, int max) => max <= min ? min : rng.Next (min, max);
	}
}
