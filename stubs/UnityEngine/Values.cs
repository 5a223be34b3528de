// Stand-in for Unity's value types and maths helpers (Vector2/3/4, Quaternion, Color, Rect,
// Bounds, Mathf, Random), with the members src/ uses.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this (x, y, 0)
		{
		}

		public static Vector3 Scale (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static bool operator == (Vector3 a, Vector3 b)
		{
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator != (Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Vector3 && this == (Vector3)other;
		}

		public override int GetHashCode ()
		{
			return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode ();
		}

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4 (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion Euler (float x, float y, float z)
		{
			double half = z * Math.PI / 360;
			return new Quaternion { z = (float)Math.Sin (half), w = (float)Math.Cos (half) };
		}

		public Vector3 eulerAngles {
			get { return new Vector3 (0, 0, Transform.Normalize ((float)(Math.Atan2 (z, w) * 360 / Math.PI))); }
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator == (Rect a, Rect b)
		{
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		public static bool operator != (Rect a, Rect b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return other is Rect && this == (Rect)other;
		}

		public override int GetHashCode ()
		{
			return x.GetHashCode () ^ y.GetHashCode () ^ width.GetHashCode () ^ height.GetHashCode ();
		}
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}
	}

	public static class Mathf
	{
		public static float Abs (float f)
		{
			return Math.Abs (f);
		}

		public static int Abs (int value)
		{
			return Math.Abs (value);
		}

		public static float Round (float f)
		{
			return (float)Math.Round (f);
		}
	}

	public static class Random
	{
		static System.Random sRandom = new System.Random ();

		public static void InitState (int seed)
		{
			sRandom = new System.Random (seed);
		}

		public static int Range (int min, int max)
		{
			return max <= min ? min : sRandom.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)sRandom.NextDouble () * (max - min);
		}
	}
}
