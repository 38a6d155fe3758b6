// Stand-in for Unity.Entities.Archetype: a set of component types (Entity first, shared components
// last) and the chunks holding its entities; Offsets[i] is where column i starts in a chunk's buffer.
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	internal unsafe struct Archetype
	{
		public ComponentTypeInArchetype* Types;
		public int TypesCount;
		public UnsafeList<int> Offsets;
		public int ChunkCapacity;
		public int FirstEntityComponent;
		public int FirstSharedComponent;
		public int NumSharedComponents;
		public int NumBuffers;
		public UnsafeList<System.IntPtr> Chunks;
		public EntityComponentStore* Store;

		public int ChunkCount => Chunks.Length;

		public Chunk* GetChunk(int index) => (Chunk*)Chunks[index];

		/// <summary>The column of a type, or -1 if the archetype lacks it.</summary>
		public int IndexOf(int typeIndex)
		{
			for (int i = 0; i < TypesCount; i++)
			{
				if (Types[i].TypeIndex == typeIndex)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
