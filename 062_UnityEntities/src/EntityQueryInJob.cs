/*
 * Exposes a query's counts and its entity and component arrays through a struct that holds only a
 * pointer to the query's implementation. An EntityQuery converts to it implicitly, and it is
 * usable from Burst-compatible code. Counting goes through an ArchetypeChunkIterator over the
 * matching archetypes. The array methods count first and allocate exactly that many elements. They
 * then walk the cached chunk list and copy whole columns from each chunk that passes the chunk
 * change filter and, when the query filter requires it, whose archetype also matches. NoFilter
 * passes every chunk, so the overloads without a filter copy from all cached chunks.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs.LowLevel.Unsafe;

namespace Unity.Entities
{
    [BurstCompatible]
    public unsafe struct EntityQueryInJob
    {
        /// <summary>
        /// Only the pointer is copied, not the query, so the wrapped query's implementation must
        /// outlive this struct.
        /// </summary>
        [NativeDisableUnsafePtrRestriction] EntityQueryImpl* __impl;
        public static implicit operator EntityQueryInJob(EntityQuery query)
        {
            return new EntityQueryInJob(query);
        }
        public EntityQueryInJob(EntityQuery query)
        {
            __impl = query._GetImpl();
        }

        /// <summary>
        /// The iterator is built from the matching archetypes and the access pointer alone; no
        /// query filter is passed in.
        /// </summary>
        public bool IsEmptyIgnoreFilter => GetArchetypeChunkIterator().IsEmpty;

        public int CalculateEntityCount()
        {
            return GetArchetypeChunkIterator().CalculateEntityCount();
        }

        public int CalculateEntityCount<T>(T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            return GetArchetypeChunkIterator().CalculateEntityCount(chunkChangeFilter);
        }

        public ArchetypeChunkIterator GetArchetypeChunkIterator()
        {
            return new ArchetypeChunkIterator(__impl->_QueryData->MatchingArchetypes, __impl->_Access);
        }

        [BurstCompatible]
        public NativeArray<Entity> ToEntityArray(EntityTypeHandle entityType, Allocator allocator = Allocator.Temp)
        {
            return ToEntityArray<NoFilter>(entityType, new NoFilter(), allocator);
        }

        [BurstCompatible]
        public NativeArray<Entity> ToEntityArray<T>(EntityTypeHandle entityType, T chunkChangeFilter, Allocator allocator = Allocator.Temp) where T : struct, IChunkChangeFilter
        {
            var filter = __impl->_Filter;
            var cache = __impl->_QueryData->GetMatchingChunkCache();
            // The count sets the array length. The gather below must write exactly that many
            // entities, because the memory is left uninitialized.
            var entityCount = CalculateEntityCount(chunkChangeFilter);
            var entities = CollectionHelper.CreateNativeArray<Entity>(entityCount, allocator, NativeArrayOptions.UninitializedMemory);

            if (entityCount > 0)
            {
                // When the query filter requires it, each chunk's archetype must also pass
                // IsMatchingArchetype. Otherwise the change filter alone decides, comparing
                // against the filter's RequiredChangeVersion.
                if (filter.RequiresMatchesFilter)
                    _GatherEntitiesWithFilter((Entity*)entities.GetUnsafePtr(), ref filter, ref __impl->_QueryData->MatchingArchetypes, ref entityType, cache, chunkChangeFilter);
                else
                    _GatherEntities((Entity*)entities.GetUnsafePtr(), ref entityType, cache, filter.RequiredChangeVersion, chunkChangeFilter);
            }

            return entities;
        }

        [BurstCompatible]
        public NativeArray<T> ToComponentDataArray<T>(ComponentTypeHandle<T> componentType, Allocator allocator = Allocator.Temp) where T : struct, IComponentData
        {
            return ToComponentDataArray(componentType, new NoFilter(), allocator);
        }

        [BurstCompatible]
        public NativeArray<T> ToComponentDataArray<T,T2>(ComponentTypeHandle<T> componentType, T2 chunkChangeFilter, Allocator allocator = Allocator.Temp) where T : struct, IComponentData where T2 : struct, IChunkChangeFilter
        {
            var filter = __impl->_Filter;
            var cache = __impl->_QueryData->GetMatchingChunkCache();
            var entityCount = CalculateEntityCount(chunkChangeFilter);
            var componentData = CollectionHelper.CreateNativeArray<T>(entityCount, allocator);

            if (entityCount > 0)
            {
                if (filter.RequiresMatchesFilter)
                    _GatherComponentDataWithFilter((byte*)componentData.GetUnsafePtr(), componentType.m_TypeIndex, cache, __impl->_QueryData->MatchingArchetypes, ref filter, chunkChangeFilter);
                else
                    _GatherComponentData((byte*)componentData.GetUnsafePtr(), componentType.m_TypeIndex, cache, filter.RequiredChangeVersion, chunkChangeFilter);
            }

            return componentData;
        }

        internal EntityQueryImpl* _GetImpl() { return __impl; }

        /// <summary>
        /// Entities from passing chunks are written back to back. For example, with chunks of 4, 6
        /// and 2 entities where only the 6-entity chunk fails, the first chunk fills slots 0 to 3
        /// and the last fills slots 4 to 5.
        /// </summary>
        static void _GatherEntities<T>(Entity* entities, ref EntityTypeHandle entityTypeHandle, in UnsafeCachedChunkList cache, uint requiredChangeVersion, T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            int count = cache.Length;
            int written = 0;
            for (int i = 0; i < count; ++i)
            {
                var chunk = cache.Ptr[i].Chunk;
                var result = chunkChangeFilter.DidChange(new ArchetypeChunk(chunk, entityTypeHandle.m_Safety), requiredChangeVersion);
                if (result)
                {
                    // The chunks the filter passes are copied one after another.
                    var cachedCount = written;
                    var entityCountInChunk = chunk->Count;
                    var components = chunk->Buffer;
                    // Finds the Entity column through the archetype's index for the handle's type
                    // and that column's byte offset in the chunk buffer. The copy length is the
                    // chunk's entity count times the size of Entity.
                    var indexInArchetype = chunk->Archetype->IndexOf(entityTypeHandle.m_TypeIndex);
                    var src = components + chunk->Archetype->Offsets[indexInArchetype];

                    UnsafeUtility.MemCpy(entities + cachedCount, src, entityCountInChunk * TypeManager.GetTypeInfo<Entity>().TypeSize);
                    written += entityCountInChunk;
                }
            }
        }

        static void _GatherEntitiesWithFilter<T>(Entity* entities,
            ref EntityQueryFilter filter,
            ref UnsafeMatchingArchetypePtrList matchingArchetypePtrList,
            ref EntityTypeHandle entityTypeHandle,
            in UnsafeCachedChunkList cache,
            T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            var matchingArchetypes = matchingArchetypePtrList.Ptr;

            int count = cache.Length;
            int written = 0;
            for (int i = 0; i < count; ++i)
            {
                var match = cache.Ptr[i].Archetype;
                var chunk = cache.Ptr[i].Chunk;
                var result = chunkChangeFilter.DidChange(new ArchetypeChunk(chunk, entityTypeHandle.m_Safety), filter.RequiredChangeVersion);
                // A chunk is copied only if it passes both the change filter and the archetype
                // match, and written advances only for copied chunks.
                if (result && EntityQueryManager.IsMatchingArchetype(match, filter, matchingArchetypes))
                {
                    var chunkIndex = written;
                    var entityCountInChunk = chunk->Count;
                    var components = chunk->Buffer;
                    var indexInArchetype = chunk->Archetype->IndexOf(entityTypeHandle.m_TypeIndex);
                    var src = components + chunk->Archetype->Offsets[indexInArchetype];

                    UnsafeUtility.MemCpy(entities + chunkIndex, src, entityCountInChunk * TypeManager.GetTypeInfo<Entity>().TypeSize);
                    written += entityCountInChunk;
                }
            }
        }

        /// <summary>
        /// The destination is a raw byte pointer, so every position is computed in bytes.
        /// </summary>
        static void _GatherComponentData<T>(byte* componentData, int typeIndex, in UnsafeCachedChunkList cache, uint requiredChangeVersion, T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            int count = cache.Length;
            int written = 0;
            for (int i = 0; i < count; ++i)
            {
                var chunk = cache.Ptr[i].Chunk;
                var result = chunkChangeFilter.DidChange(new ArchetypeChunk(chunk, default(AtomicSafetyHandle)), requiredChangeVersion);
                if (result)
                {
                    var chunkIndex = written;
                    var entityCountInChunk = chunk->Count;
                    var components = chunk->Buffer;
                    var indexInArchetype = chunk->Archetype->IndexOf(typeIndex);
                    var componentTypeInArchetype = chunk->Archetype->Types[indexInArchetype];
                    // SizeInChunk is the stride for both source and destination.
                    var byteSizeOfComponent = componentTypeInArchetype.SizeInChunk;
                    var src = components + chunk->Archetype->Offsets[indexInArchetype];

                    // For example, with a 12-byte component and 4 entities already written, this
                    // chunk's data starts at byte 48 of the destination.
                    UnsafeUtility.MemCpy(componentData + (chunkIndex * byteSizeOfComponent), src, entityCountInChunk * byteSizeOfComponent);
                    written += entityCountInChunk;
                }
            }
        }

        /// <summary>
        /// Does the same copy as _GatherComponentData, with the extra archetype match that the
        /// query filter requires.
        /// </summary>
        static void _GatherComponentDataWithFilter<T>(byte* componentData,
            int typeIndex,
            in UnsafeCachedChunkList cache,
            in UnsafeMatchingArchetypePtrList matchingArchetypePtrList,
            ref EntityQueryFilter filter,
            T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            var matchingArchetypes = matchingArchetypePtrList.Ptr;

            int count = cache.Length;
            int written = 0;
            for (int i = 0; i < count; ++i)
            {
                var match = cache.Ptr[i].Archetype;
                var chunk = cache.Ptr[i].Chunk;
                var result = chunkChangeFilter.DidChange(new ArchetypeChunk(chunk, default(AtomicSafetyHandle)), filter.RequiredChangeVersion);
                if (result && EntityQueryManager.IsMatchingArchetype(match, filter, matchingArchetypes))
                {
                    var chunkIndex = written;
                    var entityCountInChunk = chunk->Count;
                    var components = chunk->Buffer;
                    var indexInArchetype = chunk->Archetype->IndexOf(typeIndex);
                    var componentTypeInArchetype = chunk->Archetype->Types[indexInArchetype];
                    var byteSizeOfComponent = componentTypeInArchetype.SizeInChunk;
                    var src = components + chunk->Archetype->Offsets[indexInArchetype];

                    UnsafeUtility.MemCpy(componentData + (chunkIndex * byteSizeOfComponent), src, entityCountInChunk * byteSizeOfComponent);
                    written += entityCountInChunk;
                }

            }
        }

        /// <summary>
        /// With this filter the change check accepts every chunk, leaving only the query filter to
        /// select chunks.
        /// </summary>
        internal struct NoFilter : IChunkChangeFilter
        {
            public bool DidChange(ArchetypeChunk archetypeChunk, uint lastSystemVersion) { return true; }
        }
    }

    public static class EntityQueryInJobExtensions
    {
        /// <summary>
        /// Returns the query through the implicit conversion to EntityQueryInJob.
        /// </summary>
        unsafe public static EntityQueryInJob UseInJob(this EntityQuery query)
        {
            return query;
        }
    }
}
