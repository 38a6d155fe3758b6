// Stand-in for Unity.Entities.Chunk: up to Capacity entities of one archetype, one column per
// component type in Buffer, a change version per column, and the shared-component values (indices
// into the store's values, by column).
namespace Unity.Entities
{
	internal unsafe struct Chunk
	{
		public Archetype* Archetype;
		public int Count;
		public int Capacity;
		public byte* Buffer;
		public int* SharedComponentValueArray;
		public uint* ChangeVersions;
		public int ListIndex;

		public byte* GetColumn(int indexInArchetype) => Buffer + Archetype->Offsets[indexInArchetype];
	}
}
