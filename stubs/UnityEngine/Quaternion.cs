// Stand-in for UnityEngine.Quaternion: a rotation with the engine's math for what the game calls.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		/// <summary>The engine's tolerance for two rotations counting as equal.</summary>
		public const float kEpsilon = 0.000001f;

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

		public static float Dot(Quaternion a, Quaternion b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		}

		/// <summary>The angle in degrees between two rotations; 0 when they are all but equal.</summary>
		public static float Angle(Quaternion a, Quaternion b)
		{
			float dot = Math.Min(Math.Abs(Dot(a, b)), 1f);
			return dot > 1f - kEpsilon ? 0f : MathF.Acos(dot) * 2f * (180f / MathF.PI);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return SlerpUnclamped(a, b, Math.Clamp(t, 0f, 1f));
		}

		/// <summary>Spherical interpolation along the shorter arc; the result is normalized.</summary>
		public static Quaternion SlerpUnclamped(Quaternion a, Quaternion b, float t)
		{
			float dot = Dot(a, b);
			float sign = dot < 0f ? -1f : 1f;
			dot *= sign;
			float wa = 1f - t;
			float wb = t * sign;
			if (dot < 1f - kEpsilon)
			{
				float theta = MathF.Acos(dot);
				float sin = MathF.Sin(theta);
				wa = MathF.Sin((1f - t) * theta) / sin;
				wb = MathF.Sin(t * theta) / sin * sign;
			}
			var q = new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
			float length = MathF.Sqrt(Dot(q, q));
			return length < kEpsilon ? q : new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		/// <summary>Rotates z degrees about z, then x about x, then y about y (the engine's order).</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			const float half = MathF.PI / 360f;
			var qx = new Quaternion(MathF.Sin(x * half), 0f, 0f, MathF.Cos(x * half));
			var qy = new Quaternion(0f, MathF.Sin(y * half), 0f, MathF.Cos(y * half));
			var qz = new Quaternion(0f, 0f, MathF.Sin(z * half), MathF.Cos(z * half));
			return qy * qx * qz;
		}

		/// <summary>A rotation of angle degrees about axis (normalized here).</summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float length = axis.magnitude;
			if (length < kEpsilon)
			{
				return identity;
			}
			float s = MathF.Sin(angle * MathF.PI / 360f) / length;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, MathF.Cos(angle * MathF.PI / 360f));
		}

		/// <summary>The rotation rhs followed by lhs.</summary>
		public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
		{
			return new Quaternion(
				lhs.w * rhs.x + lhs.x * rhs.w + lhs.y * rhs.z - lhs.z * rhs.y,
				lhs.w * rhs.y + lhs.y * rhs.w + lhs.z * rhs.x - lhs.x * rhs.z,
				lhs.w * rhs.z + lhs.z * rhs.w + lhs.x * rhs.y - lhs.y * rhs.x,
				lhs.w * rhs.w - lhs.x * rhs.x - lhs.y * rhs.y - lhs.z * rhs.z);
		}

		/// <summary>Rotates the point by the rotation.</summary>
		public static Vector3 operator *(Quaternion q, Vector3 p)
		{
			float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
			float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
			float xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
			float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
			return new Vector3(
				(1f - (yy + zz)) * p.x + (xy - wz) * p.y + (xz + wy) * p.z,
				(xy + wz) * p.x + (1f - (xx + zz)) * p.y + (yz - wx) * p.z,
				(xz - wy) * p.x + (yz + wx) * p.y + (1f - (xx + yy)) * p.z);
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		/// <summary>True when the two rotations are all but equal, as the engine compares them.</summary>
		public static bool operator ==(Quaternion a, Quaternion b)
		{
			return Dot(a, b) > 1f - kEpsilon;
		}

		public static bool operator !=(Quaternion a, Quaternion b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Quaternion q && x == q.x && y == q.y && z == q.z && w == q.w;
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(x, y, z, w);
		}
	}
}
