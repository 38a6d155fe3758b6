// Stand-in for Unity.Mathematics.uint3: three uints (12 bytes); the game only holds it in GPU layouts so far.
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct uint3
	{
		public uint x;
		public uint y;
		public uint z;
	}
}
