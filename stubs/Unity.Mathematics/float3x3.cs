// Stand-in for Unity.Mathematics.float3x3 (three columns).
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct float3x3
	{
		public float3 c0;
		public float3 c1;
		public float3 c2;

		public static readonly float3x3 identity = new float3x3 { c0 = new float3(1f, 0f, 0f), c1 = new float3(0f, 1f, 0f), c2 = new float3(0f, 0f, 1f) };
	}
}
