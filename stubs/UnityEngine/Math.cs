// A plain stand-in of the Unity engine (not the engine): its vector, rotation and rectangle types,
// handing the math on to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// Vector, rotation, rectangle, colour and ray value types that hand their arithmetic to
	/// System.Numerics, with a ping-pong helper and an integer random range.
	/// </summary>
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override string ToString() { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return ToNumerics().Length(); } }
		/// <summary>
		/// Only an exact zero length gives zero here, while Unity also returns zero for any length
		/// up to its epsilon of 1e-5.
		/// </summary>
		public Vector3 normalized { get { float m = magnitude; return m > 0 ? this / m : zero; } }

		internal N.Vector3 ToNumerics() { return new N.Vector3(x, y, z); }
		internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static float Dot(Vector3 a, Vector3 b) { return N.Vector3.Dot(a.ToNumerics(), b.ToNumerics()); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.ToNumerics() + b.ToNumerics()); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.ToNumerics() - b.ToNumerics()); }
		public static Vector3 operator -(Vector3 a) { return From(-a.ToNumerics()); }
		public static Vector3 operator *(Vector3 a, float d) { return From(a.ToNumerics() * d); }
		public static Vector3 operator *(float d, Vector3 a) { return From(a.ToNumerics() * d); }
		public static Vector3 operator /(Vector3 a, float d) { return From(a.ToNumerics() / d); }

		public override string ToString() { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		const float Deg = (float)(Math.PI / 180);

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		internal N.Quaternion ToNumerics() { return new N.Quaternion(x, y, z, w); }
		internal static Quaternion From(N.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

		// The engine's order: z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z) { return From(N.Quaternion.CreateFromYawPitchRoll(y * Deg, x * Deg, z * Deg)); }
		public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

		public Vector3 eulerAngles
		{
			get
			{
				float ex = (float)Math.Asin(Math.Clamp(2 * (w * x - y * z), -1f, 1f));
				float ey = (float)Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				float ez = (float)Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Wrap(ex / Deg), Wrap(ey / Deg), Wrap(ez / Deg));
			}
		}

		static float Wrap(float a) { a %= 360; if (a < 0) a += 360; return a; }

		/// <summary>A rotation whose forward is the given direction, its up kept toward world up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			// A zero direction gives identity silently here, where Unity also logs that the look
			// rotation viewing vector is zero.
			if (forward.magnitude == 0) return identity;
			Vector3 f = forward.normalized;
			return Euler((float)-Math.Asin(f.y) / Deg, (float)Math.Atan2(f.x, f.z) / Deg, 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return From(N.Quaternion.Slerp(a.ToNumerics(), b.ToNumerics(), Math.Clamp(t, 0f, 1f))); }
		public static Quaternion Inverse(Quaternion q) { return From(N.Quaternion.Inverse(q.ToNumerics())); }

		public static Quaternion operator *(Quaternion a, Quaternion b) { return From(a.ToNumerics() * b.ToNumerics()); }
		public static Vector3 operator *(Quaternion q, Vector3 v) { return Vector3.From(N.Vector3.Transform(v.ToNumerics(), q.ToNumerics())); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }

		/// <summary>
		/// This gives bare comma-separated numbers, unlike Unity, which labels each field as "(x:…,
		/// y:…, width:…, height:…)".
		/// </summary>
		public override string ToString() { return x.ToString("0.#") + "," + y.ToString("0.#") + "," + width.ToString("0.#") + "," + height.ToString("0.#"); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public static class Mathf
	{
		public static float PingPong(float t, float length)
		{
			float r = t % (length * 2);
			if (r < 0) r += length * 2;
			return length - Math.Abs(r - length);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>Whole numbers from min up to, not including, max.</summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}
}
