// Stand-in for Unity.Entities' query internals: EntityQueryData (what a query asks for, the
// archetypes that match it, kept up to date as archetypes are made), MatchingArchetype, the lists
// of matching archetypes and of their chunks, and EntityQueryImpl (what an EntityQuery points to).
using System;
using System.Linq;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	internal unsafe struct MatchingArchetype
	{
		public Archetype* Archetype;

		/// <summary>In a chunk cache's entry, the one chunk of the archetype the entry stands for.</summary>
		public Chunk* Chunk;
	}

	internal unsafe struct UnsafeMatchingArchetypePtrList
	{
		internal UnsafeList<IntPtr> m_List;
		internal EntityQueryData* m_QueryData;

		public MatchingArchetype** Ptr => (MatchingArchetype**)m_List.Ptr;

		public int Length => m_List.Length;

		internal void Dispose()
		{
			for (int i = 0; i < Length; i++)
			{
				UnsafeUtility.Free(Ptr[i], Allocator.Persistent);
			}
			m_List.Dispose();
		}
	}

	internal unsafe struct CachedChunk
	{
		public Chunk* Chunk;
		public MatchingArchetype* Archetype;

		/// <summary>What Archetype points to: the entry's archetype narrowed to its chunk.</summary>
		internal MatchingArchetype Match;
	}

	internal unsafe struct UnsafeCachedChunkList
	{
		public CachedChunk* Ptr;
		public int Length;
	}

	internal unsafe struct EntityQueryData
	{
		public UnsafeMatchingArchetypePtrList MatchingArchetypes;
		public EntityQueryFilter Filter;
		private UnsafeList<int> m_All;
		private UnsafeList<int> m_Any;
		private UnsafeList<int> m_None;
		private UnsafeCachedChunkList m_Cache;

		internal static EntityQueryData* Create(EntityComponentStore* store, EntityQueryDesc desc)
		{
			var data = (EntityQueryData*)UnsafeUtility.Malloc(sizeof(EntityQueryData), 16, Allocator.Persistent);
			*data = default;
			data->MatchingArchetypes.m_List = new UnsafeList<IntPtr>(4);
			data->MatchingArchetypes.m_QueryData = data;
			data->m_All = Indices(desc.All);
			data->m_Any = Indices(desc.Any);
			data->m_None = Indices(desc.None);
			foreach (IntPtr archetype in store->Managed.Archetypes.Values)
			{
				data->AddIfMatching((Archetype*)archetype);
			}
			store->Managed.Queries.Add((IntPtr)data);
			return data;
		}

		private static UnsafeList<int> Indices(ComponentType[] types)
		{
			var list = new UnsafeList<int>(types.Length);
			foreach (ComponentType type in types ?? Array.Empty<ComponentType>())
			{
				list.Add(type.TypeIndex);
			}
			return list;
		}

		/// <summary>
		/// Only the All, Any and None lists decide a match here, whereas Unity also leaves out
		/// archetypes holding Disabled or Prefab unless the query asks for them.
		/// </summary>
		internal void AddIfMatching(Archetype* archetype)
		{
			bool matches = true;
			bool any = m_Any.Length == 0;
			for (int i = 0; i < m_All.Length; i++)
			{
				matches &= archetype->IndexOf(m_All[i]) >= 0;
			}
			for (int i = 0; i < m_None.Length; i++)
			{
				matches &= archetype->IndexOf(m_None[i]) < 0;
			}
			for (int i = 0; i < m_Any.Length; i++)
			{
				any |= archetype->IndexOf(m_Any[i]) >= 0;
			}
			if (matches && any)
			{
				var match = (MatchingArchetype*)UnsafeUtility.Malloc(sizeof(MatchingArchetype), 16, Allocator.Persistent);
				match->Archetype = archetype;
				MatchingArchetypes.m_List.Add((IntPtr)match);
			}
		}

		/// <summary>Every chunk of the matching archetypes, as they are now.</summary>
		public UnsafeCachedChunkList GetMatchingChunkCache()
		{
			// Each call rebuilds the list and frees the one it returned before, whereas Unity
			// keeps its cache until the matching chunks change.
			if (m_Cache.Ptr != null)
			{
				UnsafeUtility.Free(m_Cache.Ptr, Allocator.Persistent);
			}
			int chunkCount = 0;
			for (int i = 0; i < MatchingArchetypes.Length; i++)
			{
				chunkCount += MatchingArchetypes.Ptr[i]->Archetype->ChunkCount;
			}
			m_Cache.Ptr = (CachedChunk*)UnsafeUtility.Malloc(sizeof(CachedChunk) * Math.Max(chunkCount, 1), 16, Allocator.Persistent);
			m_Cache.Length = 0;
			for (int i = 0; i < MatchingArchetypes.Length; i++)
			{
				MatchingArchetype* match = MatchingArchetypes.Ptr[i];
				for (int c = 0; c < match->Archetype->ChunkCount; c++)
				{
					Chunk* chunk = match->Archetype->GetChunk(c);
					CachedChunk* entry = m_Cache.Ptr + m_Cache.Length++;
					*entry = new CachedChunk { Chunk = chunk, Match = new MatchingArchetype { Archetype = match->Archetype, Chunk = chunk } };
					entry->Archetype = &entry->Match;
				}
			}
			return m_Cache;
		}
	}

	internal unsafe struct EntityQueryImpl
	{
		public EntityQueryData* _QueryData;
		public EntityDataAccess* _Access;

		public ref EntityQueryFilter _Filter => ref _QueryData->Filter;
	}
}
