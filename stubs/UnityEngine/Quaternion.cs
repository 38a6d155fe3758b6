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

		/// <summary>Rotates the point (the engine's formula).</summary>
		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			float x = rotation.x * 2f, y = rotation.y * 2f, z = rotation.z * 2f;
			float xx = rotation.x * x, yy = rotation.y * y, zz = rotation.z * z;
			float xy = rotation.x * y, xz = rotation.x * z, yz = rotation.y * z;
			float wx = rotation.w * x, wy = rotation.w * y, wz = rotation.w * z;
			return new Vector3(
				(1f - (yy + zz)) * point.x + (xy - wz) * point.y + (xz + wy) * point.z,
				(xy + wz) * point.x + (1f - (xx + zz)) * point.y + (yz - wx) * point.z,
				(xz - wy) * point.x + (yz + wx) * point.y + (1f - (xx + yy)) * point.z);
		}
	}
}
