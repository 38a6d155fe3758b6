using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A growable run of items in one array, kept in a struct so that it allocates nothing of its own;
/// BufferExtensions change it in place. default(ChunkBuffer&lt;T&gt;) is empty, with no array yet.
/// </summary>
public struct ChunkBuffer<T>
{
    internal T[] Items;

    internal int Count;

    internal ChunkBuffer(int capacity)
    {
        Items = new T[capacity];
        Count = 0;
    }

    /// <summary>
    /// Walks the items the buffer held when the cursor was made.
    /// </summary>
    public struct Cursor : ICountable, ISourceEnumerator<T>
    {
        private readonly T[] items;
        private int index;

        internal Cursor(T[] items, int count)
        {
            this.items = items;
            Count = count;
            index = -1;
        }

        public int Count { get; }

        public ref T CurrentRef => ref items[index];

        public T Current => items[index];

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++index < Count;

        public void Reset() => index = -1;

        public void Dispose() { }
    }

    /// <summary>
    /// Walks the items of a buffer taken by reference; CurrentRef writes into the buffer itself.
    /// </summary>
    public struct Builder : ICountable, ISourceEnumerator<T>
    {
        private readonly T[] items;
        private int index;

        internal Builder(T[] items, int count)
        {
            this.items = items;
            Count = count;
            index = -1;
        }

        public int Count { get; }

        public ref T CurrentRef => ref items[index];

        public T Current => items[index];

        object IEnumerator.Current => Current;

        public bool MoveNext() => ++index < Count;

        public void Reset() => index = -1;

        public void Dispose() { }
    }
}
