// Stands in for the Unity engine: vectors, rotations, rects and the math helpers that the scripts call.
using System;

namespace UnityEngine
{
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

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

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

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta || distance == 0f)
			{
				return target;
			}
			return current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString()
		{
			return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Degrees, applied as Unity does: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			double hx = x * Mathf.Deg2Rad / 2, hy = y * Mathf.Deg2Rad / 2, hz = z * Mathf.Deg2Rad / 2;
			double sx = Math.Sin(hx), cx = Math.Cos(hx), sy = Math.Sin(hy), cy = Math.Cos(hy), sz = Math.Sin(hz), cz = Math.Cos(hz);
			return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz), (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
		}

		// The rotation whose forward axis points along forward, with no roll.
		public static Quaternion LookRotation(Vector3 forward)
		{
			double flat = Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
			return Euler((float)(Math.Atan2(-forward.y, flat) * Mathf.Rad2Deg), (float)(Math.Atan2(forward.x, forward.z) * Mathf.Rad2Deg), 0f);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			double sign = dot < 0 ? -1 : 1;
			dot *= sign;
			double ka = 1 - t, kb = t;
			if (dot < 0.9995)
			{
				double angle = Math.Acos(dot);
				ka = Math.Sin((1 - t) * angle) / Math.Sin(angle);
				kb = Math.Sin(t * angle) / Math.Sin(angle);
			}
			kb *= sign;
			double qx = ka * a.x + kb * b.x, qy = ka * a.y + kb * b.y, qz = ka * a.z + kb * b.z, qw = ka * a.w + kb * b.w;
			double length = Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
			return new Quaternion((float)(qx / length), (float)(qy / length), (float)(qz / length), (float)(qw / length));
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2f * (q.y * v.z - q.z * v.y), ty = 2f * (q.z * v.x - q.x * v.z), tz = 2f * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float left, float top, float width, float height)
		{
			x = left;
			y = top;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Prints as (x, y, width, height) with at most one decimal, not in Unity's form with named
		/// fields such as (x:0.00, y:0.00, width:1.00, height:1.00).
		/// </summary>
		public override string ToString()
		{
			return string.Format("({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public static class Mathf
	{
		internal const float Deg2Rad = (float)(Math.PI / 180.0);
		internal const float Rad2Deg = (float)(180.0 / Math.PI);

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		// Takes the short way round, so 350 to 10 passes 0, not 180.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360f);
			if (delta > 180f)
			{
				delta -= 360f;
			}
			return a + delta * Math.Clamp(t, 0f, 1f);
		}

		internal static float Repeat(float t, float length)
		{
			return t - (float)Math.Floor(t / length) * length;
		}
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random();

		/// <summary>
		/// The upper bound is never returned here, since NextDouble stays below 1, whereas Unity's
		/// float Range can return max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}
	}
}
