// Stand-in for Unity.Entities.ArchetypeChunk: a handle on one chunk.
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	public unsafe struct ArchetypeChunk
	{
		internal Chunk* m_Chunk;

		internal ArchetypeChunk(Chunk* chunk, AtomicSafetyHandle safety)
		{
			m_Chunk = chunk;
		}

		public int Count => m_Chunk->Count;

		public int Capacity => m_Chunk->Capacity;

		/// <summary>The version at which the type's column was last written.</summary>
		public uint GetChangeVersion(DynamicComponentTypeHandle chunkComponentType)
		{
			int column = m_Chunk->Archetype->IndexOf(chunkComponentType.m_TypeIndex);
			return column < 0 ? 0 : m_Chunk->ChangeVersions[column];
		}

		/// <summary>True if the type's column was written after the given version (always, for version 0).</summary>
		public bool DidChange(DynamicComponentTypeHandle chunkComponentType, uint version)
		{
			int column = m_Chunk->Archetype->IndexOf(chunkComponentType.m_TypeIndex);
			return column >= 0 && ChangeVersionUtility.DidChange(m_Chunk->ChangeVersions[column], version);
		}
	}
}
