// Stand-in for Unity.Entities.ArchetypeChunkIterator: walks the chunks of a query's matching archetypes.
namespace Unity.Entities
{
	public unsafe struct ArchetypeChunkIterator
	{
		internal UnsafeMatchingArchetypePtrList m_MatchingArchetypeList;

		internal ArchetypeChunkIterator(UnsafeMatchingArchetypePtrList match, EntityDataAccess* access)
		{
			m_MatchingArchetypeList = match;
		}

		/// <summary>The change version the query's system last saw.</summary>
		internal uint m_RequiredChangeVersion => m_MatchingArchetypeList.m_QueryData->Filter.RequiredChangeVersion;

		internal int ArchetypeCount => m_MatchingArchetypeList.Length;

		internal Archetype* GetArchetype(int index) => m_MatchingArchetypeList.Ptr[index]->Archetype;

		public int CalculateEntityCount()
		{
			int count = 0;
			for (int i = 0; i < ArchetypeCount; i++)
			{
				for (int c = 0; c < GetArchetype(i)->ChunkCount; c++)
				{
					count += GetArchetype(i)->GetChunk(c)->Count;
				}
			}
			return count;
		}

		public bool IsEmpty => CalculateEntityCount() == 0;
	}
}
