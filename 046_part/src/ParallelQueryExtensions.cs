/*
 * Builds an iterator over a native array or list through a chain of builder structs. AsQuery wraps
 * the source, WithValue fixes the value type, WithSelector fixes a converter type, and
 * CreateIterator yields a JobIterator. Each stage only passes the same NativeArray along, and
 * nothing is converted until iteration. JobIterator drives an ElementIterator and caches the
 * converted value and element index after each successful MoveNext. The selector is a
 * default-constructed struct, so its conversion cannot rely on any set-up state.
 */
using System;
using Unity.Collections;

/// <summary>
/// Common extension functions for some native collections.
/// </summary>
public static class ParallelQueryExtensions
{
    /// <summary>
    /// A query over the list's elements as they are now.
    /// </summary>
    public static QueryBuilder<T> AsQuery<T>(this NativeList<T> list) where T : unmanaged { return new QueryBuilder<T>(list); }
    /// <summary>
    /// Holds the array directly; the list overload above passes its list to the same constructor.
    /// </summary>
    public static QueryBuilder<T> AsQuery<T>(this NativeArray<T> source) where T : unmanaged { return new QueryBuilder<T>(source); }

    /// <summary>
    /// Base struct used to select a value projector
    /// </summary>
    public readonly struct QueryBuilder<TSrc> where TSrc : unmanaged
    {
        private readonly NativeArray<TSrc> source;

        public QueryBuilder(NativeArray<TSrc> source) { this.source = source; }
        
        public ValueQuery<TSrc, TValue> WithValue<TValue>() where TValue : unmanaged, IEquatable<TValue> { return new ValueQuery<TSrc, TValue>(source); }
    }

    public readonly struct ValueQuery<TSrc, TValue> where TSrc : unmanaged where TValue : unmanaged, IEquatable<TValue>
    {
        private readonly NativeArray<TSrc> source;

        public ValueQuery(NativeArray<TSrc> source) { this.source = source; }

        /// <summary>
        /// TSelector must convert TSrc into TValue.
        /// </summary>
        public SelectorQuery<TSrc, TValue, TSelector> WithSelector<TSelector>() where TSelector : unmanaged, IConverter<TSrc, TValue> { return new SelectorQuery<TSrc, TValue, TSelector>(source); }
    }

    public readonly struct SelectorQuery<TSrc, TValue, TSelector> where TSrc : unmanaged where TValue : unmanaged, IEquatable<TValue> where TSelector : unmanaged, IConverter<TSrc, TValue>
    {
        private readonly NativeArray<TSrc> source;

        public SelectorQuery(NativeArray<TSrc> source) { this.source = source; }

        public JobIterator<TSrc, TValue, TSelector> CreateIterator() { return new JobIterator<TSrc, TValue, TSelector>(source); }
    }

    /// <summary>
    /// Enumerator for a disambiguation source.
    /// </summary>
    public struct ElementIterator<TSrc, TValue, TSelector> where TSrc : unmanaged where TValue : unmanaged where TSelector : unmanaged, IConverter<TSrc, TValue>
    {
        private readonly NativeArray<TSrc> source;
        private TSelector selector;
        /// <summary>
        /// Counts the elements moved past, starting at 0. After two MoveNext calls index is 2, so
        /// Current reads element 1 and Index reports 1.
        /// </summary>
        private int index;

        public ElementIterator(NativeArray<TSrc> source) { this.source = source; selector = default; index = 0; }

        /// <summary>
        /// The selector's conversion of the element MoveNext moved to.
        /// </summary>
        public TValue Current => selector.Convert(source[index - 1]);

        public bool MoveNext()
        {
            // Stops at Count, so over an empty or unallocated source the first call already
            // returns false.
            if (index >= Count)
                return false;
            index++;
            return true;
        }

        public int Index => index - 1;

        /// <summary>
        /// A source that was never allocated counts as empty instead of being read.
        /// </summary>
        public int Count => source.IsCreated ? source.Length : 0;
    }

    public struct JobIterator<TSrc, TValue, TSelector> where TSrc : unmanaged where TValue : unmanaged, IEquatable<TValue> where TSelector : unmanaged, IConverter<TSrc, TValue>
    {
        private ElementIterator<TSrc, TValue, TSelector> iterator;
        private TValue currentValue;
        private int sourceIndex;

        /// <summary>
        /// Before the first MoveNext, Value is default and the source index is 0, the same index
        /// reported after moving to the first element.
        /// </summary>
        public JobIterator(NativeArray<TSrc> source) { iterator = new ElementIterator<TSrc, TValue, TSelector>(source); currentValue = default; sourceIndex = 0; }

        /// <summary>
        /// A copy of this iterator moved one element on; this one stays where it is.
        /// </summary>
        public JobIterator<TSrc, TValue, TSelector> Advance() { var next = this; next.MoveNext(); return next; }

        /// <summary>
        /// Built from the current element's index and the source's element count, for example 2 and
        /// 5 after the third MoveNext over five elements.
        /// </summary>
        public IndexPair Source { get { return new IndexPair(sourceIndex, iterator.Count); } }

        public TValue Value => currentValue;

        public (TValue Value, IndexPair Source) ValueWithSource => (currentValue, Source);

        /// <summary>
        /// Once the source is used up this returns false and leaves Value and Source at the last
        /// element reached.
        /// </summary>
        public bool MoveNext()
        {
            if (!iterator.MoveNext())
                return false;
            currentValue = iterator.Current;
            sourceIndex = iterator.Index;
            return true;
        }
    }
}
