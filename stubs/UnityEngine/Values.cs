// A stand-in for the Unity engine: its value types.
using static System.FormattableString;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString ()
		{
			return Invariant ($"({x}, {y}, {z})");
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return Invariant ($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString ()
		{
			return Invariant ($"(x:{x}, y:{y}, width:{width}, height:{height})");
		}
	}

	/// <summary>
	/// Holds only the diagonal, since Scale is the one way that the scripts make a matrix.
	/// </summary>
	public struct Matrix4x4
	{
		public float m00, m11, m22;

		public static Matrix4x4 Scale (Vector3 vector)
		{
			return new Matrix4x4 { m00 = vector.x, m11 = vector.y, m22 = vector.z };
		}
	}
}
