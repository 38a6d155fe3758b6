/*
 * Exposes a ChunkBuffer through a disposable class and forwards adding, removal, counting and
 * enumeration to it. The enumerator handed to foreach is the buffer's Builder.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public sealed class RefBufferList<T> : IDisposable, ICountable, IEnumerable<T>
{
    private ChunkBuffer<T> buffer;

    public int Count => buffer.GetCount();

    public static RefBufferList<T> CreateEmpty() => new RefBufferList<T>();

    /// <summary>
    /// CreateEmpty leaves the buffer at its default value; only this factory builds one with a
    /// given capacity.
    /// </summary>
    public static RefBufferList<T> CreateWithCapacity(int capacity) =>
        new RefBufferList<T> { buffer = new ChunkBuffer<T>(capacity) };

    /// <summary>
    /// Clears the items and lets the array go.
    /// </summary>
    public void Dispose()
    {
        buffer.Clear();
        buffer = default;
    }

    public void Add(in T item) => buffer.Add(in item);

    public void RemoveAt(int index) => buffer.RemoveAt(index);

    public ChunkBuffer<T>.Builder GetEnumerator() => buffer.CreateBuilder();

    IEnumerator<T> IEnumerable<T>.GetEnumerator() => GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
