// Stand-in for UnityEngine.Hash128: a 128-bit hash; the game only passes it around so far.
namespace UnityEngine
{
	public struct Hash128
	{
		private ulong u64_0;
		private ulong u64_1;
	}
}
