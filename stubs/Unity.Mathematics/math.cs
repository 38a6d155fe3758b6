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
	}
}
