/*
 * Wraps an ISequenceSource so it can be used in foreach. The public GetEnumerator returns the
 * stored source by value, so a struct source is copied afresh for each loop, and the interface
 * versions box it.
 */
using System.Collections.Generic;

public readonly struct ViewEnumerable<T, U> : IEnumerable<T> where U : ISequenceSource<T>
{
    internal readonly U Source;

    internal ViewEnumerable(in U enumerator) =>
        Source = enumerator;

    #region IEnumerable members

    public U GetEnumerator() => Source;

    System.Collections.Generic.IEnumerator<T>
        System.Collections.Generic.IEnumerable<T>.GetEnumerator() =>
        Source;

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() =>
        Source;

    #endregion
}

public static class ViewEnumerableFactory<T>
{
    public static ViewEnumerable<T, U> Wrap<U>(in U enumerator)
        where U : ISequenceSource<T> =>
        new ViewEnumerable<T, U>(in enumerator);
}
