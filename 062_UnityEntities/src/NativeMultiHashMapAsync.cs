/*
 * Provides chunk change filters that report whether any of one to five component handles changed
 * in a chunk since a given system version, plus a wrapper pairing a NativeMultiHashMap with a
 * JobHandle the map depends on. Readers call Complete to wait for that job before using the map,
 * and Dispose schedules the map's release after the same job so memory is not freed while that job
 * may still use it.
 */
using System;
using Unity.Collections;
using Unity.Jobs;

namespace Unity.Entities
{
    /// <summary>
    /// Single-handle filter: a chunk passes when that component changed since lastSystemVersion.
    /// </summary>
    public readonly struct ChunkFilterComponentChanged : IChunkChangeFilter
    {
        readonly DynamicComponentTypeHandle handle0;

        public bool DidChange(ArchetypeChunk archetypeChunk, uint lastSystemVersion) =>
            archetypeChunk.DidChange(handle0, lastSystemVersion);
    }
    
    public readonly struct ChunkFilterAnyOf2ComponentsChanged : IChunkChangeFilter
    {
        /// <summary>
        /// Both handles are fixed at construction; the readonly fields cannot change afterwards.
        /// </summary>
        readonly DynamicComponentTypeHandle handle0;
        readonly DynamicComponentTypeHandle handle1;

        public ChunkFilterAnyOf2ComponentsChanged(DynamicComponentTypeHandle handle0, DynamicComponentTypeHandle handle1)
        {
            this.handle0 = handle0;
            this.handle1 = handle1;
        }
        
        /// <summary>
        /// Short-circuits: handle1 is checked only when handle0 reports no change; the larger
        /// filters follow the same left-to-right order.
        /// </summary>
        public bool DidChange(ArchetypeChunk archetypeChunk, uint lastSystemVersion) => 
            archetypeChunk.DidChange(handle0, lastSystemVersion) ||
            archetypeChunk.DidChange(handle1, lastSystemVersion);
    }
    
    public readonly struct ChunkFilterAnyOf3ComponentsChanged : IChunkChangeFilter
    {
        readonly DynamicComponentTypeHandle handle0;
        readonly DynamicComponentTypeHandle handle1;
        readonly DynamicComponentTypeHandle handle2;

        public ChunkFilterAnyOf3ComponentsChanged(DynamicComponentTypeHandle handle0, 
            DynamicComponentTypeHandle handle1,
            DynamicComponentTypeHandle handle2)
        {
            this.handle0 = handle0;
            this.handle1 = handle1;
            this.handle2 = handle2;
        }
        
        /// <summary>
        /// Returns true as soon as any of the three handles reports a change, checking them in
        /// order 0 to 2.
        /// </summary>
        public bool DidChange(ArchetypeChunk archetypeChunk, uint lastSystemVersion) => 
            archetypeChunk.DidChange(handle0, lastSystemVersion) ||
            archetypeChunk.DidChange(handle1, lastSystemVersion) ||
            archetypeChunk.DidChange(handle2, lastSystemVersion);
    }
    
    public readonly struct ChunkFilterAnyOf4ComponentsChanged : IChunkChangeFilter
    {
        readonly DynamicComponentTypeHandle handle0;
        readonly DynamicComponentTypeHandle handle1;
        readonly DynamicComponentTypeHandle handle2;
        readonly DynamicComponentTypeHandle handle3;

        public bool DidChange(ArchetypeChunk archetypeChunk, uint lastSystemVersion) => 
            archetypeChunk.DidChange(handle0, lastSystemVersion) ||
            archetypeChunk.DidChange(handle1, lastSystemVersion) ||
            archetypeChunk.DidChange(handle2, lastSystemVersion) ||
            archetypeChunk.DidChange(handle3, lastSystemVersion);
    }
    
    public readonly struct ChunkFilterAnyOf5ComponentsChanged : IChunkChangeFilter
    {
        readonly DynamicComponentTypeHandle handle0;
        readonly DynamicComponentTypeHandle handle1;
        readonly DynamicComponentTypeHandle handle2;
        readonly DynamicComponentTypeHandle handle3;
        readonly DynamicComponentTypeHandle handle4;

        public ChunkFilterAnyOf5ComponentsChanged(DynamicComponentTypeHandle handle0, 
            DynamicComponentTypeHandle handle1,
            DynamicComponentTypeHandle handle2,
            DynamicComponentTypeHandle handle3,
            DynamicComponentTypeHandle handle4)
        {
            this.handle0 = handle0;
            this.handle1 = handle1;
            this.handle2 = handle2;
            this.handle3 = handle3;
            this.handle4 = handle4;
        }
        
        public bool DidChange(ArchetypeChunk archetypeChunk, uint lastSystemVersion) => 
            archetypeChunk.DidChange(handle0, lastSystemVersion) ||
            archetypeChunk.DidChange(handle1, lastSystemVersion) ||
            archetypeChunk.DidChange(handle2, lastSystemVersion) ||
            archetypeChunk.DidChange(handle3, lastSystemVersion) ||
            archetypeChunk.DidChange(handle4, lastSystemVersion);
    }
    /// <summary>
    /// A default-constructed instance holds an uncreated map, so IsCreated is false and Dispose
    /// does nothing.
    /// </summary>
    public readonly struct NativeMultiHashMapAsync<TKey, TValue> : IDisposable where TKey : struct, IEquatable<TKey> where TValue : struct {
        readonly NativeMultiHashMap<TKey, TValue> map;
        /// <summary>
        /// Job that must finish before the map is read or freed.
        /// </summary>
        readonly JobHandle handle;

        /// <summary>
        /// Reports the wrapped map's state; no job completion is involved.
        /// </summary>
        public bool IsCreated => map.IsCreated;

        public NativeMultiHashMapAsync(NativeMultiHashMap<TKey, TValue> map, JobHandle handle) {
            this.map = map;
            this.handle = handle;
        }

        /// <summary>
        /// Blocks until the handle's work finishes, then returns the same map; the map must not be
        /// read before this call.
        /// </summary>
        public NativeMultiHashMap<TKey, TValue> Complete() {
            handle.Complete();
            return map;
        }

        /// <summary>
        /// Passes the handle to Dispose so release is deferred until that job completes instead of
        /// happening immediately.
        /// </summary>
        public void Dispose() {
            if (map.IsCreated)
                map.Dispose(handle);
        }
    }
}
