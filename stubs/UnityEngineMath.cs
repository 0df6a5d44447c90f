// Stand-in for the Unity engine's vector, rotation and colour types (UnityEngine): Unity's math
// (left-handed, degrees, Euler applied Z then X then Y), computed with System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		/// <summary>
		/// Moves at most maxDistanceDelta toward target, never past it.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			return distance <= maxDistanceDelta ? target : current + toTarget * (maxDistanceDelta / distance);
		}

		internal N.Vector3 Numerics => new N.Vector3(x, y, z);

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		private Quaternion(N.Quaternion q) : this(q.X, q.Y, q.Z, q.W)
		{
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
		private N.Quaternion Numerics => new N.Quaternion(x, y, z, w);

		/// <summary>
		/// b applied first, then a.
		/// </summary>
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.Numerics * b.Numerics);

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			N.Vector3 v = N.Vector3.Transform(point.Numerics, rotation.Numerics);
			return new Vector3(v.X, v.Y, v.Z);
		}

		/// <summary>
		/// z degrees around the z axis, then x around the x axis, then y around the y axis.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			const float radians = (float)(Math.PI / 180);
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
		}

		public static Quaternion Inverse(Quaternion rotation) => new Quaternion(N.Quaternion.Inverse(rotation.Numerics));

		/// <summary>
		/// The rotation whose z axis is forward and whose y axis is as near to upwards as it allows; identity for a zero forward.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			if (forward.magnitude == 0)
			{
				return identity;
			}
			N.Vector3 f = N.Vector3.Normalize(forward.Numerics);
			N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(upwards.Numerics, f));
			N.Vector3 u = N.Vector3.Cross(f, r);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

		/// <summary>
		/// t is clamped to 0..1.
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.Numerics, b.Numerics, Math.Clamp(t, 0f, 1f)));

		/// <summary>
		/// Turns from toward to by at most maxDegreesDelta.
		/// </summary>
		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float dot = Math.Min(Math.Abs(N.Quaternion.Dot(from.Numerics, to.Numerics)), 1f);
			float angle = (float)(Math.Acos(dot) * 2 * 180 / Math.PI);
			return angle == 0 ? to : new Quaternion(N.Quaternion.Slerp(from.Numerics, to.Numerics, Math.Min(1f, maxDegreesDelta / angle)));
		}

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2}, {w:F2})");
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color grey => new Color(0.5f, 0.5f, 0.5f, 1f);
		public static Color black => new Color(0f, 0f, 0f, 1f);
	}
}
