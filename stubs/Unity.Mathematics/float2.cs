// Stand-in for Unity.Mathematics.float2: two floats; the game only holds it in vertex layouts so far.
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct float2
	{
		public float x;
		public float y;
	}
}
