// Stand-in for Unity.Mathematics.half: a 16-bit float as its raw bits.
namespace Unity.Mathematics
{
	[System.Serializable]
	public struct half
	{
		public ushort value;
	}
}
