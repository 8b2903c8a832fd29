// Stand-in for the Unity engine (UnityEngine): vectors, rotations, colours, rectangles, Mathf and
// Random, with plain real math. Written from the game's call sites, not from Unity's source.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Supplies the value types scripts use for positions, rotations, colours and screen
	/// rectangles, plus Mathf and a seedable Random, all computed with System.Math; Quaternion
	/// composes rotations and applies them to vectors.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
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

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).Magnitude();
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		internal float Magnitude()
		{
			return (float)Math.Sqrt(x * x + y * y + z * z);
		}

		internal Vector3 Normalized()
		{
			float m = Magnitude();
			return m > 1e-6f ? this * (1f / m) : zero;
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + ", " + y.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + ", " + z.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
	}

	/// <summary>A rotation; Euler angles apply z, then x, then y, in degrees, as Unity's do.</summary>
	public struct Quaternion
	{
		/// <summary>
		/// These components are internal here, unlike Unity, where x, y, z and w are public fields.
		/// </summary>
		internal float x, y, z, w;

		internal Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0, 0, 0, 1); }
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));
		}

		public static Quaternion Euler(Vector3 euler)
		{
			return Euler(euler.x, euler.y, euler.z);
		}

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			axis = axis.Normalized();
			double half = angle * Math.PI / 360.0;
			float s = (float)Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles
		{
			get
			{
				float m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z), m12 = 2 * (y * z - w * x);
				float m00 = 1 - 2 * (y * y + z * z), m20 = 2 * (x * z - w * y);
				double a = Math.Asin(Math.Clamp(-m12, -1f, 1f)), b, g;
				if (Math.Abs(m12) < 0.9999f)
				{
					b = Math.Atan2(m02, m22);
					g = Math.Atan2(m10, m11);
				}
				else
				{
					b = Math.Atan2(-m20, m00);
					g = 0;
				}
				return new Vector3(Degrees(a), Degrees(b), Degrees(g));
			}
		}

		private static float Degrees(double radians)
		{
			double d = radians * 180.0 / Math.PI % 360.0;
			return (float)(d < 0 ? d + 360.0 : d);
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.Normalized();
			if (f.Magnitude() == 0)
			{
				return identity;
			}
			Vector3 r = Vector3.Cross(Vector3.up, f).Normalized();
			if (r.Magnitude() == 0)
			{
				r = new Vector3(1, 0, 0);
			}
			Vector3 u = Vector3.Cross(f, r);
			// Columns r, u, f form the rotation matrix.
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		public static Quaternion Slerp(Quaternion from, Quaternion to, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			double dot = from.x * to.x + from.y * to.y + from.z * to.z + from.w * to.w;
			if (dot < 0)
			{
				to = new Quaternion(-to.x, -to.y, -to.z, -to.w);
				dot = -dot;
			}
			double a, b;
			if (dot > 0.9995)
			{
				a = 1 - t;
				b = t;
			}
			else
			{
				double theta = Math.Acos(dot), sin = Math.Sin(theta);
				a = Math.Sin((1 - t) * theta) / sin;
				b = Math.Sin(t * theta) / sin;
			}
			return new Quaternion((float)(a * from.x + b * to.x), (float)(a * from.y + b * to.y), (float)(a * from.z + b * to.z), (float)(a * from.w + b * to.w)).Normalized();
		}

		private Quaternion Normalized()
		{
			float m = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
			return m > 1e-9f ? new Quaternion(x / m, y / m, z / m, w / m) : identity;
		}

		internal Quaternion Inverse()
		{
			return new Quaternion(-x, -y, -z, w);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Vector3 q = new Vector3(rotation.x, rotation.y, rotation.z);
			Vector3 t = Vector3.Cross(q, point) * 2;
			return point + t * rotation.w + Vector3.Cross(q, t);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color(1, 1, 1, 1); }
		}
	}

	public struct Rect
	{
		/// <summary>
		/// Internal here, unlike Unity, where x, y, width and height are public properties.
		/// </summary>
		internal float x, y, width, height;

		public Rect(float left, float top, float width, float height)
		{
			x = left;
			y = top;
			this.width = width;
			this.height = height;
		}

		public Rect(Rect source)
		{
			this = source;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Cos(float f)
		{
			return (float)Math.Cos(f);
		}

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}

		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
	}

	/// <summary>Seedable random numbers: the int overload's max is exclusive, the float overload's inclusive.</summary>
	public sealed class Random
	{
		private static System.Random generator = new System.Random();

		/// <summary>Host call: makes the sequence repeatable.</summary>
		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		public static float Range(float min, float max)
		{
			// NextDouble never reaches 1, so max itself is never returned here, unlike Unity,
			// whose float Range can return max.
			return min + (float)(generator.NextDouble() * (max - min));
		}

		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}
	}
}
