using System.Collections;
using System.Collections.Generic;

/// <summary>
/// default(ArrayWrapper&lt;T&gt;) has a null Items array.
/// </summary>
public readonly struct ArrayWrapper<T>
{
    internal readonly T[] Items;

    internal ArrayWrapper(T[] items) =>
        Items = items;

    public static ArrayWrapper<T> Empty() => default;

    public ArrayWrapperEnumerator GetArrayEnumerator() => default;

    public T[] ToArray() => null;

    public override string ToString() => null;

    /// <summary>
    /// Both Current properties are explicit interface implementations, so Current is readable only
    /// through an interface view.
    /// </summary>
    public struct ArrayWrapperEnumerator : ICountable, ISourceEnumerator<T>, IEnumerator<T>, IEnumerator, System.IDisposable
    {
        private readonly T[] array;
        private int index;

        public readonly int Count => 0;

        /// <summary>
        /// Private, so instances come from Create, which takes only the array.
        /// </summary>
        private ArrayWrapperEnumerator(T[] array, int index)
        {
            this.array = array;
            this.index = index;
        }

        public static ArrayWrapperEnumerator Create(T[] array) => default;

        readonly T IEnumerator<T>.Current => default;

        readonly object IEnumerator.Current => null;

        public bool MoveNext() => false;

        public void Reset() { }

        public void Dispose() { }
    }
}
