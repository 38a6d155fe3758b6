/*
 * Copies the entities that a source query matches from one EntityManager into another, one chunk
 * at a time, and can rewrite Entity references in the copies so that they name the new entities.
 * CopyEntitiesFrom gathers the source chunks. CopyEntitiesInternal then allocates one destination
 * chunk per source chunk and fills in shared components, names, buffers and managed objects as the
 * copy flags say. The new entities are read back from each destination chunk's Entity column.
 * Remapping runs as two jobs inside an exclusive entity transaction: the first builds a
 * source-to-destination table, and the second uses it to rewrite Entity fields in the destination
 * chunks in parallel. RemapEntitiesInPlaceJob applies such a table to a plain entity array.
 */
using System;
using Unity.Assertions;
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;

namespace Unity.Entities
{
    internal unsafe struct CopyEntitiesUtility
    {
        /// <summary>
        /// Both out arrays are allocated with the given allocator, and the caller must dispose
        /// them. dstEntities lists the new entities grouped by source chunk, in chunk order.
        /// </summary>
        [NotBurstCompatible]
        unsafe public static void CopyEntitiesFrom(
            EntityManager dstEntityManager,
            EntityManager srcEntityManager,
            EntityQuery srcQuery,
            out NativeArray<Entity> srcEntities,
            out NativeArray<Entity> dstEntities,
            CopyFlags copyFlags = CopyFlags.RemapEntityRefs,
            Allocator allocator = Allocator.TempJob)
        {
            srcEntities = srcQuery.ToEntityArray(allocator);
            {
                int srcEntityCount = srcEntities.Length;
                // AssertCanAdd receives the destination's current entity capacity and the number
                // of entities about to be added, so the copy is checked against the destination's
                // limits before anything is allocated.
                int dstEntityCount = dstEntityManager.m_EntityDataAccess->EntityComponentStore->EntitiesCapacity;
                dstEntityManager.m_EntityDataAccess->EntityComponentStore->AssertCanAdd(ref dstEntityCount, srcEntityCount);

                // An empty destination array is still returned, so callers can dispose both
                // outputs without a check. On this path no chunks and no remap table are created.
                if (srcEntityCount == 0)
                {
                    dstEntities = new NativeArray<Entity>(0, allocator);
                    return;
                }

                dstEntities = new NativeArray<Entity>(srcEntityCount, allocator);

                // Gets one ArchetypeChunk per source chunk that holds any of the entities. The
                // same index i later names the matching destination chunk.
                var srcChunks = GetChunksFromEntities(srcEntities, srcEntityManager);

                var entityInChunkRemapping = EntityRemapUtility.CreateEntityRemapArray(allocator);

                // Disposing dstChunks at the end of this block releases only the list of chunk
                // handles; the chunks it refers to stay in the destination store.
                using (var dstChunks = CopyEntitiesInternal(srcChunks, dstEntityManager.m_EntityDataAccess, copyFlags))
                {
                    int dstEntityIndex = 0;
                    // Fills dstEntities one chunk at a time. For example, with chunks of 3 and 5
                    // entities, the first chunk fills slots 0 to 2 and the second fills slots 3 to
                    // 7, because dstEntityIndex advances by each chunk's count.
                    for (int i = 0; i < srcChunks.Length; ++i)
                    {
                        var chunk = srcChunks[i].m_Chunk;
                        var entityCount = chunk->Count;

                        var archetype = chunk->Archetype;
                        var startIndex = archetype->FirstEntityComponent;
                        var endIndex = startIndex + archetype->TypesCount;
                        for (int typeIndexInArchetype = startIndex; typeIndexInArchetype < endIndex; ++typeIndexInArchetype)
                        {
                            var typeIndex = archetype->Types[typeIndexInArchetype].TypeIndex;
                            // Only the Entity column is read here: the new entities, in the order
                            // of their sources. Finding it ends the type scan for this chunk.
                            if (typeIndex == TypeManager.EntityTypeIndex)
                            {
                                var dstEntityData = (Entity*)dstChunks[i].m_Chunk->GetColumn(typeIndexInArchetype);

                                for (int entityIndex = 0; entityIndex < entityCount; ++entityIndex)
                                {
                                    dstEntities[dstEntityIndex + entityIndex] = dstEntityData[entityIndex];
                                }

                                break;
                            }
                        }

                        dstEntityIndex += entityCount;
                    }

                    // Remapping needs the complete dstEntities array, so it runs only after every
                    // chunk's Entity column has been read.
                    if (HasFlag(copyFlags, CopyFlags.RemapEntityRefs))
                    {
                        RemapEntityRefs(dstChunks, srcEntities, dstEntities, entityInChunkRemapping, dstEntityManager.m_EntityDataAccess, copyFlags);
                    }
                }

                // The remap table is released only after RemapEntityRefs has completed the jobs
                // that read and write it.
                entityInChunkRemapping.Dispose();
            }
        }

        /// <summary>
        /// Sizes the array by asking the source store how many chunks the entities span, then fills
        /// it. The array uses Allocator.Temp.
        /// </summary>
        unsafe private static NativeArray<ArchetypeChunk> GetChunksFromEntities(NativeArray<Entity> entities, EntityManager srcEntityManager)
        {
            var chunks = new NativeArray<ArchetypeChunk>(srcEntityManager.m_EntityDataAccess->EntityComponentStore->GetArchetypeChunkCount(entities), Allocator.Temp);
            srcEntityManager.m_EntityDataAccess->EntityComponentStore->GetArchetypeChunks(entities, chunks);
            return chunks;
        }

        /// <summary>
        /// Allocates destination chunks to mirror srcChunks one to one and fills them in a fixed
        /// order: chunk counts and shared components first, then names when any clone flag is set,
        /// then the per-flag clones. The caller owns the returned list and must dispose it.
        /// </summary>
        unsafe private static NativeArray<ArchetypeChunk> CopyEntitiesInternal(NativeArray<ArchetypeChunk> srcChunks, EntityDataAccess* dstAccess, CopyFlags copyFlags)
        {
            bool cloneManagedComponents = HasFlag(copyFlags, CopyFlags.CopyManagedComponents);
            bool cloneBufferComponents = HasFlag(copyFlags, CopyFlags.CopyBufferComponents);
            bool cloneNativeArrayComponents = HasFlag(copyFlags, CopyFlags.CopyNativeArrayComponents);

            var dstChunks = dstAccess->EntityComponentStore->AllocateChunks(srcChunks);

            CreateChunks(srcChunks, dstChunks, dstAccess->EntityComponentStore);

            if (cloneManagedComponents || cloneBufferComponents || cloneNativeArrayComponents)
                CopyNames(srcChunks, dstChunks, dstAccess->EntityComponentStore);

            if (cloneNativeArrayComponents)
                CloneNativeComponents(srcChunks, dstChunks);

            if (cloneBufferComponents)
                CloneBufferComponents(srcChunks, dstChunks);

            if (cloneManagedComponents)
                CloneManagedComponents(srcChunks, dstChunks);

            return dstChunks;
        }

        /// <summary>
        /// The job that builds the table is the dependency of the remap job, and both are completed
        /// before the exclusive transaction ends, so the rewrite of chunk data finishes inside that
        /// transaction.
        /// </summary>
        unsafe private static void RemapEntityRefs(NativeArray<ArchetypeChunk> chunks, NativeArray<Entity> srcEntities, NativeArray<Entity> dstEntities, NativeArray<EntityRemapUtility.EntityRemapInfo> entityRemapping, EntityDataAccess* dstAccess, CopyFlags copyFlags)
        {
            // When there are no chunks, no work is scheduled and the transaction is skipped
            // entirely.
            if (chunks.Length == 0)
                return;

            var remapJob = new AddRemappingJob
            {
                dstEntities = dstEntities,
                srcEntities = srcEntities,
                entityRemapping = entityRemapping
            };

            var dstEntityComponentStore = dstAccess->EntityComponentStore->BeginExclusiveEntityTransaction();

            var remappingJobDeps = remapJob.Schedule();

            var remapChunksJob = new RemapChunksFilteredJob
            {
                dstEntityComponentStore = dstEntityComponentStore,
                chunks = chunks,
                entityRemapping = entityRemapping
            };
            // Each chunk is one work item, and work items are handed out in batches of 64.
            // Complete blocks until every chunk has been rewritten.
            remapChunksJob.ScheduleParallel(chunks.Length, 64, remappingJobDeps).Complete();

            dstEntityComponentStore->EndExclusiveEntityTransaction();
        }

        /// <summary>
        /// Returns true only when every bit of testFlag is set, so a combined flag passes only if
        /// all of its parts are present in copyFlags.
        /// </summary>
        private static bool HasFlag(CopyFlags copyFlags, CopyFlags testFlag)
        {
            return (copyFlags & testFlag) == testFlag;
        }

        /// <summary>
        /// Expects AllocateChunks to have given each destination chunk the same entity count as its
        /// source chunk; the assert checks this per chunk.
        /// </summary>
        unsafe private static void CreateChunks(NativeArray<ArchetypeChunk> srcChunks, NativeArray<ArchetypeChunk> dstChunks, EntityComponentStore* dstECS)
        {
            for (int i = 0; i < srcChunks.Length; ++i)
            {
                var srcChunk = srcChunks[i].m_Chunk;
                var dstChunk = dstChunks[i].m_Chunk;
                Assert.AreEqual(srcChunk->Count, dstChunk->Count);

                var archetype = srcChunk->Archetype;
                var startIndex = archetype->FirstSharedComponent;
                var endIndex = startIndex + archetype->NumSharedComponents;

                dstChunk->Count = srcChunk->Count;

                // Each shared component value is instantiated in the destination store from the
                // source value, then attached to the destination chunk at the same position in the
                // archetype's shared component list.
                for (int sharedComponentIndex = startIndex; sharedComponentIndex < endIndex; ++sharedComponentIndex)
                {
                    var sharedComponentValue = srcChunk->SharedComponentValueArray[sharedComponentIndex];

                    var dstSharedComponentValue = dstECS->InstantiateSharedComponentDataNonDefault(sharedComponentValue, srcChunk);
                    dstECS->SetSharedComponentDataValueNonDefaultNoChecks(dstChunks[i], sharedComponentIndex, dstSharedComponentValue);
                }
            }
        }

        /// <summary>
        /// Only chunks with a positive name length get a name allocated and copied. A length of 0
        /// leaves the destination chunk without a name.
        /// </summary>
        unsafe private static void CopyNames(NativeArray<ArchetypeChunk> srcChunks, NativeArray<ArchetypeChunk> dstChunks, EntityComponentStore* dstECS)
        {
            for (int i = 0; i < srcChunks.Length; ++i)
            {
                var nameLength = dstECS->GetNameLength(srcChunks[i]);
                if (nameLength > 0)
                {
                    dstECS->AllocateName(dstChunks[i], nameLength);
                    dstECS->CopyName(srcChunks[i], dstChunks[i]);
                }
            }
        }

        private static void CloneNativeComponents(NativeArray<ArchetypeChunk> srcChunks, NativeArray<ArchetypeChunk> dstChunks)
        {
            for (int i = 0; i < srcChunks.Length; ++i)
            {
                CloneNativeComponents(new EntityBatchInChunk { Chunk = srcChunks[i].m_Chunk, StartIndex = 0, Count = srcChunks[i].Count }, dstChunks[i].m_Chunk);
            }
        }

        unsafe public static void CloneNativeComponents(in EntityBatchInChunk srcBatch, Chunk* dstChunk)
        {
        }

        unsafe private static void ClearBufferComponents(NativeArray<ArchetypeChunk> srcChunks, NativeArray<ArchetypeChunk> dstChunks)
        {
            for (int i = 0; i < srcChunks.Length; ++i)
            {
                if (srcChunks[i].m_Chunk->Archetype->NumBuffers > 0)
                    ClearBufferComponents(srcChunks[i], dstChunks[i]);
            }
        }

        unsafe private static void ClearBufferComponents(ArchetypeChunk srcChunk, ArchetypeChunk dstChunk)
        {
            var archetype = dstChunk.m_Chunk->Archetype;
            for (int t = 0; t < archetype->TypesCount; ++t)
            {
                if (!archetype->Types[t].IsBuffer)
                    continue;
                var headers = (BufferHeader*)dstChunk.m_Chunk->GetColumn(t);
                for (int e = 0; e < dstChunk.Count; ++e)
                    headers[e].Length = 0;
            }
        }

        /// <summary>
        /// Chunks whose archetype has no buffers are skipped without scanning their types.
        /// </summary>
        unsafe private static void CloneBufferComponents(NativeArray<ArchetypeChunk> srcChunks, NativeArray<ArchetypeChunk> dstChunks)
        {
            for (int i = 0; i < srcChunks.Length; ++i)
            {
                if (srcChunks[i].m_Chunk->Archetype->NumBuffers > 0)
                    CloneBufferComponents(srcChunks[i], dstChunks[i]);
            }
        }

        /// <summary>
        /// Uses the same column index t on both chunks, which assumes that the source chunk and the
        /// destination chunk share one archetype layout.
        /// </summary>
        unsafe private static void CloneBufferComponents(ArchetypeChunk srcChunk, ArchetypeChunk dstChunk)
        {
            var archetype = srcChunk.m_Chunk->Archetype;
            for (int t = 0; t < archetype->TypesCount; ++t)
            {
                if (!archetype->Types[t].IsBuffer)
                    continue;
                var elementSize = TypeManager.GetTypeInfo(archetype->Types[t].TypeIndex).ElementSize;
                var srcHeaders = (BufferHeader*)srcChunk.m_Chunk->GetColumn(t);
                var dstHeaders = (BufferHeader*)dstChunk.m_Chunk->GetColumn(t);
                for (int e = 0; e < srcChunk.Count; ++e)
                {
                    // Grows capacity before copying so the destination can hold every element. The
                    // byte count is computed as a long; for example, Length 10 with 16-byte
                    // elements copies 160 bytes. The header length is set only after the data is
                    // in place.
                    BufferHeader.EnsureCapacity(dstHeaders + e, srcHeaders[e].Length, elementSize);
                    UnsafeUtility.MemCpy(dstHeaders[e].Pointer, srcHeaders[e].Pointer, (long)srcHeaders[e].Length * elementSize);
                    dstHeaders[e].Length = srcHeaders[e].Length;
                }
            }
        }

        unsafe private static void ClearManagedComponents(NativeArray<ArchetypeChunk> chunks, uint globalSystemVersion)
        {
            for (int i = 0; i < chunks.Length; ++i)
            {
                var chunk = chunks[i].m_Chunk;
                for (int t = 0; t < chunk->Archetype->TypesCount; ++t)
                {
                    if (!chunk->Archetype->Types[t].IsManagedComponent)
                        continue;
                    for (int e = 0; e < chunk->Count; ++e)
                        chunk->Archetype->Store->SetManagedObject(chunk, t, e, null);
                    chunk->ChangeVersions[t] = globalSystemVersion;
                }
            }
        }

        /// <summary>
        /// Each copy gets its own clone of a managed component that can clone itself; others are shared.
        /// </summary>
        unsafe private static void CloneManagedComponents(NativeArray<ArchetypeChunk> srcChunks, NativeArray<ArchetypeChunk> dstChunks)
        {
            for (int i = 0; i < srcChunks.Length; ++i)
            {
                var srcChunk = srcChunks[i].m_Chunk;
                var dstChunk = dstChunks[i].m_Chunk;
                for (int t = 0; t < srcChunk->Archetype->TypesCount; ++t)
                {
                    if (!srcChunk->Archetype->Types[t].IsManagedComponent)
                        continue;
                    for (int e = 0; e < srcChunk->Count; ++e)
                    {
                        var component = srcChunk->Archetype->Store->GetManagedObject(srcChunk, t, e);
                        // A component that is not ICloneable ends up as the same object in both
                        // worlds, so changes made through one copy are visible through the other.
                        dstChunk->Archetype->Store->SetManagedObject(dstChunk, t, e, component is ICloneable cloneable ? cloneable.Clone() : component);
                    }
                }
            }
        }

        unsafe private static NativeArray<Entity> CreateEntityArray(NativeArray<ArchetypeChunk> chunks, Allocator allocator, int entityCount)
        {
            var entities = new NativeArray<Entity>(entityCount, allocator);
            int entityIndex = 0;
            for (int i = 0; i < chunks.Length; ++i)
            {
                UnsafeUtility.MemCpy((Entity*)entities.GetUnsafePtr() + entityIndex, chunks[i].m_Chunk->GetColumn(0), chunks[i].Count * sizeof(Entity));
                entityIndex += chunks[i].Count;
            }
            return entities;
        }

        /// <summary>
        /// As a single IJob, this fills the whole table before any chunk is remapped. It pairs
        /// srcEntities[i] with dstEntities[i] by position, so both arrays must list the same
        /// entities in the same order.
        /// </summary>
        [BurstCompile]
        private struct AddRemappingJob : IJob
        {
            [ReadOnly]
            public NativeArray<Entity> srcEntities;
            [ReadOnly]
            public NativeArray<Entity> dstEntities;
            public NativeArray<EntityRemapUtility.EntityRemapInfo> entityRemapping;

            public void Execute()
            {
                for (var i = 0; i < dstEntities.Length; ++i)
                {
                    EntityRemapUtility.AddEntityRemapping(ref entityRemapping, srcEntities[i], dstEntities[i]);
                }
            }
        }

        /// <summary>
        /// Each work item touches only its own chunk, and the remap table is only read here, which
        /// lets the chunks be processed in parallel against one shared table.
        /// </summary>
        [BurstCompile]
        private unsafe struct RemapChunksFilteredJob : IJobParallelForBurstSchedulable
        {
            [ReadOnly]
            public NativeArray<EntityRemapUtility.EntityRemapInfo> entityRemapping;
            [ReadOnly]
            public NativeArray<ArchetypeChunk> chunks;
            [NativeDisableUnsafePtrRestriction]
            public EntityComponentStore* dstEntityComponentStore;
            public int chunkHeaderType;

            /// <summary>
            /// Points every Entity field of the chunk's components and buffer elements at the copy
            /// of the entity it named; entities that were not copied become Entity.Null.
            /// </summary>
            public void Execute(int index)
            {
                var chunk = chunks[index].m_Chunk;
                var archetype = chunk->Archetype;
                var remapping = entityRemapping;
                // Skips column 0, types with no Entity fields, and types that store no data in the
                // chunk.
                for (int t = 1; t < archetype->TypesCount; ++t)
                {
                    var typeInfo = TypeManager.GetTypeInfo(archetype->Types[t].TypeIndex);
                    if (typeInfo.EntityOffsets.Length == 0 || typeInfo.SizeInChunk == 0)
                        continue;
                    var column = chunk->GetColumn(t);
                    for (int e = 0; e < chunk->Count; ++e)
                    {
                        // A buffer column holds headers, so element b of each buffer sits at
                        // Pointer plus b times ElementSize. Plain component data sits inline at e
                        // times SizeInChunk. Columns of any other category are left untouched.
                        if (typeInfo.Category == TypeManager.TypeCategory.BufferData)
                        {
                            var header = (BufferHeader*)column + e;
                            for (int b = 0; b < header->Length; ++b)
                                RemapFields(header->Pointer + b * typeInfo.ElementSize, typeInfo.EntityOffsets, ref remapping);
                        }
                        else if (typeInfo.Category == TypeManager.TypeCategory.ComponentData)
                            RemapFields(column + e * typeInfo.SizeInChunk, typeInfo.EntityOffsets, ref remapping);
                    }
                }
            }

            /// <summary>
            /// Each offset is the byte position of an Entity field inside one value. For example,
            /// offsets 0 and 8 rewrite two Entity fields of the same struct.
            /// </summary>
            static void RemapFields(byte* value, int[] entityOffsets, ref NativeArray<EntityRemapUtility.EntityRemapInfo> remapping)
            {
                foreach (var offset in entityOffsets)
                    *(Entity*)(value + offset) = EntityRemapUtility.RemapEntity(ref remapping, *(Entity*)(value + offset));
            }
        }
    }

    /// <summary>
    /// Rewrites each element of entities through the remap table in place, in a single job that
    /// walks the array once.
    /// </summary>
    [BurstCompile]
    public struct RemapEntitiesInPlaceJob : IJob
    {
        public NativeArray<Entity> entities;
        public NativeArray<EntityRemapUtility.EntityRemapInfo> entityRemapping;

        public void Execute()
        {
            for (int i = 0; i < entities.Length; i++)
            {
                entities[i] = EntityRemapUtility.RemapEntity(ref entityRemapping, entities[i]);
            }
        }
    }
}
