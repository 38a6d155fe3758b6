// Stand-in for Unity.Mathematics.float4x4 (four columns).
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct float4x4
	{
		public float4 c0;
		public float4 c1;
		public float4 c2;
		public float4 c3;

		public static readonly float4x4 identity = new float4x4
		{
			c0 = new float4(1f, 0f, 0f, 0f),
			c1 = new float4(0f, 1f, 0f, 0f),
			c2 = new float4(0f, 0f, 1f, 0f),
			c3 = new float4(0f, 0f, 0f, 1f)
		};
	}
}
