// Stand-in for Unity.Entities.ArchetypeChunk: a handle on one chunk, and its columns as arrays.
using Unity.Collections;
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

		/// <summary>The chunk's entities (its first column), not copied.</summary>
		public NativeArray<Entity> GetNativeArray(EntityTypeHandle entityTypeHandle)
		{
			return NativeArrayUnsafeUtility.ConvertExistingDataToNativeArray<Entity>(m_Chunk->Buffer, Count, Allocator.None);
		}

		/// <summary>The chunk's column of T, not copied; empty when the chunk has no T.</summary>
		public NativeArray<T> GetNativeArray<T>(ComponentTypeHandle<T> chunkComponentTypeHandle) where T : struct
		{
			int column = m_Chunk->Archetype->IndexOf(chunkComponentTypeHandle.m_TypeIndex);
			if (column < 0)
			{
				return default;
			}
			if (!chunkComponentTypeHandle.m_IsReadOnly)
			{
				m_Chunk->ChangeVersions[column] = chunkComponentTypeHandle.m_GlobalSystemVersion;
			}
			return NativeArrayUnsafeUtility.ConvertExistingDataToNativeArray<T>(m_Chunk->GetColumn(column), Count, Allocator.None);
		}

		public ManagedComponentAccessor<T> GetManagedComponentAccessor<T>(ComponentTypeHandle<T> chunkComponentType, EntityManager manager) where T : class
		{
			return new ManagedComponentAccessor<T>(GetNativeArray(default(EntityTypeHandle)), manager);
		}
	}
}
