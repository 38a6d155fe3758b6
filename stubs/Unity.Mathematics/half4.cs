// Stand-in for Unity.Mathematics.half4: four half floats (8 bytes); the game only holds it in vertex layouts so far.
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct half4
	{
		public half x;
		public half y;
		public half z;
		public half w;
	}
}
