using System;
using Unity.Collections;

/// <summary>
/// Common extension functions for some native collections.
/// </summary>
public static class ParallelQueryExtensions
{
    /// <summary>
    /// Currently returns a default builder, so the list is not captured and later stages see an
    /// empty source.
    /// </summary>
    public static QueryBuilder<T> AsQuery<T>(this NativeList<T> list) where T : unmanaged { return default; }
    /// <summary>
    /// Same as the list overload: the array argument is not stored in the returned builder.
    /// </summary>
    public static QueryBuilder<T> AsQuery<T>(this NativeArray<T> source) where T : unmanaged { return default; }

    /// <summary>
    /// Base struct used to select a value projector
    /// </summary>
    public readonly struct QueryBuilder<TSrc> where TSrc : unmanaged
    {
        private readonly NativeArray<TSrc> source;

        public QueryBuilder(NativeArray<TSrc> source) { this.source = source; }
        
        /// <summary>
        /// Returns a default query, so the source held by this builder is not forwarded.
        /// </summary>
        public ValueQuery<TSrc, TValue> WithValue<TValue>() where TValue : unmanaged, IEquatable<TValue> { return default; }
    }

    public readonly struct ValueQuery<TSrc, TValue> where TSrc : unmanaged where TValue : unmanaged, IEquatable<TValue>
    {
        private readonly NativeArray<TSrc> source;

        public ValueQuery(NativeArray<TSrc> source) { this.source = source; }

        /// <summary>
        /// TSelector must convert TSrc into TValue; the returned query is default and holds no
        /// source.
        /// </summary>
        public SelectorQuery<TSrc, TValue, TSelector> WithSelector<TSelector>() where TSelector : unmanaged, IConverter<TSrc, TValue> { return default; }
    }

    public readonly struct SelectorQuery<TSrc, TValue, TSelector> where TSrc : unmanaged where TValue : unmanaged, IEquatable<TValue> where TSelector : unmanaged, IConverter<TSrc, TValue>
    {
        private readonly NativeArray<TSrc> source;

        public SelectorQuery(NativeArray<TSrc> source) { this.source = source; }

        /// <summary>
        /// Produces a default iterator, so MoveNext on the result returns false immediately.
        /// </summary>
        public JobIterator<TSrc, TValue, TSelector> CreateIterator() { return default; }
    }

    /// <summary>
    /// Enumerator for a disambiguation source.
    /// </summary>
    public struct ElementIterator<TSrc, TValue, TSelector> where TSrc : unmanaged where TValue : unmanaged where TSelector : unmanaged, IConverter<TSrc, TValue>
    {
        private readonly NativeArray<TSrc> source;
        private TSelector selector;
        private int index;

        /// <summary>
        /// Index starts at zero and the selector is default-constructed, so selectors must work
        /// without state.
        /// </summary>
        public ElementIterator(NativeArray<TSrc> source) { this.source = source; selector = default; index = 0; }

        public TValue Current => default;

        /// <summary>
        /// Always returns false, so enumeration yields no elements.
        /// </summary>
        public bool MoveNext() { return default; }

        public int Index => default;

        public int Count => default;
    }

    public struct JobIterator<TSrc, TValue, TSelector> where TSrc : unmanaged where TValue : unmanaged, IEquatable<TValue> where TSelector : unmanaged, IConverter<TSrc, TValue>
    {
        private ElementIterator<TSrc, TValue, TSelector> iterator;
        private TValue currentValue;
        private int sourceIndex;

        /// <summary>
        /// Wraps an element iterator over the same source and starts both the value and the index
        /// at defaults.
        /// </summary>
        public JobIterator(NativeArray<TSrc> source) { iterator = new ElementIterator<TSrc, TValue, TSelector>(source); currentValue = default; sourceIndex = 0; }

        /// <summary>
        /// Returns a default iterator rather than advancing this one.
        /// </summary>
        public JobIterator<TSrc, TValue, TSelector> Advance() { return default; }

        public IndexPair Source { get { return default; } }

        public TValue Value => default;

        public (TValue Value, IndexPair Source) ValueWithSource => default;

        public bool MoveNext() { return default; }
    }
}
