using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// foreach uses the public GetEnumerator and gets ChunkBuffer&lt;T&gt;.Builder, not an interface.
/// </summary>
public sealed class RefBufferList<T> : IDisposable, ICountable, IEnumerable<T>
{
    private ChunkBuffer<T> buffer;

    public int Count => 0;

    public static RefBufferList<T> CreateEmpty() => null;

    public static RefBufferList<T> CreateWithCapacity(int capacity) => null;

    public void Dispose() { }

    public void Add(in T item) { }

    public void RemoveAt(int index) { }

    public ChunkBuffer<T>.Builder GetEnumerator() => default;

    IEnumerator<T> IEnumerable<T>.GetEnumerator() => null;

    IEnumerator IEnumerable.GetEnumerator() => null;
}
