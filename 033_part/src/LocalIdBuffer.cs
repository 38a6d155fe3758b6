/*
 * Holds entities as a native array of LocalId values and presents them as a read-only list of
 * EntityHandle2, converting through the registry on every index read, index write and enumeration
 * step. Since conversion happens at access time, a handle read back reflects the registry's
 * mapping when it is read, not when it was stored. The buffer owns its native array and frees it
 * in Dispose; copying the struct copies only the array reference, so disposing one copy releases
 * the ids for every copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BelriTro.ObjectModel;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;

public struct LocalIdBuffer : IReadOnlyList<EntityHandle2>, IDisposable
{
    private readonly IObjectRegistry registry;
    private NativeArray<LocalId> localIds;

    public LocalIdBuffer(int length, IObjectRegistry registry, Allocator allocator)
    {
        this.registry = registry;
        this.localIds = new NativeArray<LocalId>(length, allocator);
    }

    public LocalIdBuffer(IObjectRegistry registry, NativeArray<LocalId> localIds)
    {
        this.registry = registry;
        this.localIds = localIds;
    }

    /// <summary>
    /// Looks up each entity's LocalId in the registry and writes it through a raw pointer instead
    /// of the indexer; the array uses Allocator.Temp, so it is valid only within the current frame.
    /// </summary>
    internal LocalIdBuffer(IObjectRegistry registry, NativeArray<Entity> entities)
    {
        this.registry = registry;
        var length = entities.Length;
        this.localIds = new NativeArray<LocalId>(length, Allocator.Temp);
        unsafe
        {
            var dataPointer = (LocalId*)localIds.GetUnsafePtr();
            for (var i = 0; i < length; i++)
            {
                *(dataPointer + i) = registry.GetLocalId(entities[i]);
            }
        }
    }

    public LocalIdBuffer(IObjectRegistry registry, int length, Allocator allocator)
    {
        this.registry = registry;
        this.localIds = new NativeArray<LocalId>(length, allocator);
    }

    /// <summary>
    /// Allocates a fresh array holding a copy of the other buffer's ids, so disposing either buffer
    /// leaves the other usable; the registry reference is shared.
    /// </summary>
    public LocalIdBuffer(LocalIdBuffer other, Allocator allocator) : this(other.registry, new NativeArray<LocalId>(other.localIds, allocator))
    {
    }

    /// <summary>
    /// A get turns the stored LocalId into a handle and a set turns the handle back into a LocalId,
    /// so both directions go through the registry.
    /// </summary>
    public EntityHandle2 this[int index]
    {
        get => registry.GetHandle(localIds[index]);
        set => localIds[index] = registry.GetLocalId(value);
    }

    int IReadOnlyCollection<EntityHandle2>.Count => localIds.Length;

    public int Length => localIds.Length;

    public bool IsCreated => localIds.IsCreated;

    public NativeArray<LocalId> LocalIds => localIds;

    /// <summary>
    /// Asks the registry for a new entity array on each access rather than caching one.
    /// </summary>
    internal NativeArray<Entity> Entities => registry.GetEntities(localIds);

    public void Dispose()
    {
        localIds.Dispose();
    }

    public LocalIdBufferEnumerator GetEnumerator()
    {
        // The enumerator walks the buffer's own array, and the wrapper converts each id to a
        // handle only when Current is read.
        var enumerator = new NativeArray<LocalId>.Enumerator(ref localIds);
        return new LocalIdBufferEnumerator(registry, enumerator);
    }

    IEnumerator<EntityHandle2> IEnumerable<EntityHandle2>.GetEnumerator() => GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public struct LocalIdBufferEnumerator : IEnumerator<EntityHandle2>
    {
        private readonly IObjectRegistry registry;
        private NativeArray<LocalId>.Enumerator enumerator;

        public LocalIdBufferEnumerator(IObjectRegistry registry, NativeArray<LocalId>.Enumerator enumerator)
        {
            this.registry = registry;
            this.enumerator = enumerator;
        }

        public EntityHandle2 Current => registry.GetHandle(enumerator.Current);

        object System.Collections.IEnumerator.Current => Current;

        /// <summary>
        /// Nothing to free here, because the array belongs to the buffer rather than the
        /// enumerator.
        /// </summary>
        public void Dispose()
        {
        }

        public bool MoveNext()
        {
            return enumerator.MoveNext();
        }

        public void Reset()
        {
            enumerator.Reset();
        }
    }
}
