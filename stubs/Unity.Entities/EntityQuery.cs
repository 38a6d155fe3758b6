// Stand-in for Unity.Entities.EntityQuery: the entities of the archetypes matching a description,
// narrowed by a shared-component filter when one is set.
using System;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	public sealed unsafe class EntityQuery : IDisposable
	{
		internal EntityQueryImpl* __impl;

		internal EntityQuery(EntityDataAccess* access, EntityQueryDesc desc)
		{
			__impl = (EntityQueryImpl*)UnsafeUtility.Malloc(sizeof(EntityQueryImpl), 16, Allocator.Persistent);
			__impl->_Access = access;
			__impl->_QueryData = EntityQueryData.Create(access->EntityComponentStore, desc);
		}

		internal EntityQueryImpl* _GetImpl() => __impl;

		private delegate void ChunkAction(Chunk* chunk, int firstIndex);

		/// <summary>Calls back for each chunk that passes the filter, with the count of those before it.</summary>
		private int ForEachChunk(ChunkAction action)
		{
			int count = 0;
			UnsafeMatchingArchetypePtrList matches = __impl->_QueryData->MatchingArchetypes;
			for (int i = 0; i < matches.Length; i++)
			{
				Archetype* archetype = matches.Ptr[i]->Archetype;
				for (int c = 0; c < archetype->ChunkCount; c++)
				{
					Chunk* chunk = archetype->GetChunk(c);
					if (__impl->_Filter.MatchesChunk(chunk))
					{
						action?.Invoke(chunk, count);
						count += chunk->Count;
					}
				}
			}
			return count;
		}

		public int CalculateEntityCount() => ForEachChunk(null);

		/// <summary>The chunks that pass the filter.</summary>
		public int CalculateChunkCount()
		{
			int chunks = 0;
			ForEachChunk((chunk, first) => chunks++);
			return chunks;
		}

		/// <summary>Every chunk of the matching archetypes, the filter ignored.</summary>
		public int CalculateChunkCountWithoutFiltering()
		{
			int chunks = 0;
			UnsafeMatchingArchetypePtrList matches = __impl->_QueryData->MatchingArchetypes;
			for (int i = 0; i < matches.Length; i++)
			{
				chunks += matches.Ptr[i]->Archetype->ChunkCount;
			}
			return chunks;
		}

		/// <summary>Jobs run when scheduled, so nothing is left to complete.</summary>
		public void CompleteDependency()
		{
		}

		/// <summary>Calls back with each chunk that passes the filter (IJobEntityBatch runs so).</summary>
		internal void ForEachArchetypeChunk(System.Action<ArchetypeChunk> action)
		{
			ForEachChunk((chunk, first) => action(new ArchetypeChunk(chunk, default)));
		}

		public bool IsEmpty => CalculateEntityCount() == 0;

		public NativeArray<Entity> ToEntityArray(Allocator allocator)
		{
			var entities = new NativeArray<Entity>(CalculateEntityCount(), allocator);
			Entity* output = (Entity*)entities.GetUnsafePtr();
			ForEachChunk((chunk, first) => UnsafeUtility.MemCpy(output + first, chunk->Buffer, chunk->Count * sizeof(Entity)));
			return entities;
		}

		public NativeArray<T> ToComponentDataArray<T>(Allocator allocator) where T : struct, IComponentData
		{
			int typeIndex = TypeManager.GetTypeIndex<T>();
			int size = UnsafeUtility.SizeOf<T>();
			var values = new NativeArray<T>(CalculateEntityCount(), allocator);
			byte* output = (byte*)values.GetUnsafePtr();
			ForEachChunk((chunk, first) =>
			{
				if (TypeManager.GetTypeInfo(typeIndex).SizeInChunk > 0)
				{
					UnsafeUtility.MemCpy(output + first * size, chunk->GetColumn(chunk->Archetype->IndexOf(typeIndex)), chunk->Count * size);
				}
			});
			return values;
		}

		public void SetSharedComponentFilter<T>(T sharedComponent) where T : struct, ISharedComponentData
		{
			ref EntityQueryFilter filter = ref __impl->_Filter;
			filter.SharedCount = 1;
			filter.SharedTypeIndex[0] = TypeManager.GetTypeIndex<T>();
			filter.SharedValue[0] = __impl->_Access->EntityComponentStore->SharedValueIndex(sharedComponent);
		}

		public void ResetFilter()
		{
			__impl->_Filter.SharedCount = 0;
		}

		public void Dispose()
		{
			if (__impl != null)
			{
				EntityComponentStore* store = __impl->_Access->EntityComponentStore;
				if (store != null)
				{
					store->Managed.Queries.Remove((IntPtr)__impl->_QueryData);
					__impl->_QueryData->MatchingArchetypes.Dispose();
				}
				UnsafeUtility.Free(__impl, Allocator.Persistent);
				__impl = null;
			}
		}
	}
}
