// Stand-in for Unity.Mathematics.math: the functions the game calls, with the library's formulas.
namespace Unity.Mathematics
{
	public static class math
	{
		public static quaternion quaternion(float x, float y, float z, float w)
		{
			return new quaternion(x, y, z, w);
		}

		/// <summary>Rotates v by q: v + 2 * cross(q.xyz, cross(q.xyz, v) + q.w * v).</summary>
		public static float3 mul(quaternion q, float3 v)
		{
			float3 u = new float3(q.value.x, q.value.y, q.value.z);
			float3 t = 2f * cross(u, v);
			return v + q.value.w * t + cross(u, t);
		}

		public static float3 cross(float3 a, float3 b)
		{
			return new float3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float3 mul(float3x3 a, float3 b)
		{
			return a.c0 * b.x + a.c1 * b.y + a.c2 * b.z;
		}

		public static float dot(float3 x, float3 y) => x.x * y.x + x.y * y.y + x.z * y.z;

		public static float length(float3 x) => System.MathF.Sqrt(dot(x, x));

		public static float3 normalize(float3 x) => x * (1f / length(x));

		public static float abs(float x) => System.MathF.Abs(x);

		/// <summary>
		/// A NaN y passes through here, whereas the library tests float.IsNaN(y) and then returns
		/// x.
		/// </summary>
		public static float min(float x, float y) => x < y ? x : y;

		/// <summary>
		/// Likewise, the library returns x when y is NaN.
		/// </summary>
		public static float max(float x, float y) => x > y ? x : y;

		public static int max(int x, int y) => x > y ? x : y;

		public static float clamp(float x, float a, float b) => max(a, min(b, x));

		public static float floor(float x) => System.MathF.Floor(x);

		public static float ceil(float x) => System.MathF.Ceiling(x);

		public static float atan2(float y, float x) => System.MathF.Atan2(y, x);

		public static float asin(float x) => System.MathF.Asin(x);
	}
}
