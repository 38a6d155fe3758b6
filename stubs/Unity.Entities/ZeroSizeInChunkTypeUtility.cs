// Stand-in for Unity.Entities.ZeroSizeInChunkTypeUtility: tags and shared components take no room in a chunk.
namespace Unity.Entities
{
	internal static class ZeroSizeInChunkTypeUtility
	{
		public static bool IsZeroSizedInChunk(int typeIndex) => TypeManager.GetTypeInfo(typeIndex).SizeInChunk == 0;
	}
}
