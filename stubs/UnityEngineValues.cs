// Stand-in for the Unity engine's value types (namespace UnityEngine): vectors, rotation, colour,
// rectangles and bounds, with the operations the game's scripts use.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Holds the plain value types the scripts do arithmetic with; Bounds derives its corners from
	/// center and half its size, and Quaternion carries no components at all, so its identity is
	/// only the default value.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public override string ToString() { return string.Format("RGBA({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
	}
}
