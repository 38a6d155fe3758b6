/*
 * Wraps an array, possibly null, in a read-only struct and walks it with a struct enumerator that
 * hands out element references; a default wrapper acts as empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public readonly struct ArrayWrapper<T>
{
    internal readonly T[] Items;

    internal ArrayWrapper(T[] items) =>
        Items = items;

    public static ArrayWrapper<T> Empty() => default;

    public ArrayWrapperEnumerator GetArrayEnumerator() => ArrayWrapperEnumerator.Create(Items);

    /// <summary>
    /// Returns a copy so callers can't alter the wrapped array; a null array gives an empty array.
    /// </summary>
    public T[] ToArray() => Items == null ? Array.Empty<T>() : (T[])Items.Clone();

    public override string ToString() => "[" + (Items ?? Array.Empty<T>()).JoinToStringComma() + "]";

    public struct ArrayWrapperEnumerator : ICountable, ISourceEnumerator<T>, IEnumerator<T>, IEnumerator, System.IDisposable
    {
        private readonly T[] array;
        private int index;

        public readonly int Count => array?.Length ?? 0;

        private ArrayWrapperEnumerator(T[] array, int index)
        {
            this.array = array;
            this.index = index;
        }

        /// <summary>
        /// Index -1 makes the first MoveNext land on 0: two items give true, true, false.
        /// </summary>
        public static ArrayWrapperEnumerator Create(T[] array) => new ArrayWrapperEnumerator(array, -1);

        /// <summary>
        /// Writes through this reference change the wrapped array.
        /// </summary>
        public readonly ref T CurrentRef => ref array[index];

        readonly T IEnumerator<T>.Current => array[index];

        readonly object IEnumerator.Current => array[index];

        public bool MoveNext() => ++index < Count;

        public void Reset() => index = -1;

        public void Dispose() { }
    }
}
