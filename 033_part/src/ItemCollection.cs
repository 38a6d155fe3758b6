/*
 * Read-only contract for an enumerable set of ObjectRecord items, reachable by integer position,
 * by Priority or through an ArchetypeKey, plus flag and index buffers.
 */
using System.Collections;
using System.Collections.Generic;
using Unity.Collections;

public interface ItemCollection : IEnumerable<ObjectRecord>, IEnumerable
{
    NativeBitArray ActiveFlags { get; }

    NativeArray<int> IndexBuffer { get; }

    int Length { get; }

    ObjectRecord this[int index] { get; }

    ObjectRecord this[Priority priority] { get; }

    ObjectRecord GetItemById(ArchetypeKey key);

    Priority GetKeyOf(ArchetypeKey key);
}
