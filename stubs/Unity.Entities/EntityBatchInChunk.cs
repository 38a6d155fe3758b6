// Stand-in for Unity.Entities.EntityBatchInChunk: a run of entities in one chunk.
namespace Unity.Entities
{
	internal unsafe struct EntityBatchInChunk
	{
		public Chunk* Chunk;
		public int StartIndex;
		public int Count;
	}
}
