/*
 * Turns an ISourceEnumerator into a foreach-able sequence; ArrayExtensions2.ToReferenceEnumerable
 * feeds it an array enumerator at index -1. A struct enumerator is copied on each GetEnumerator
 * call, so repeated loops each start from that stored position.
 */
using System.Collections.Generic;

public readonly struct ReferenceEnumerable<T, U> : IEnumerable<T>
    where U : ISourceEnumerator<T>
{
    internal readonly U Source;

    internal ReferenceEnumerable(in U enumerator) =>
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

public static class ReferenceEnumerableFactory<T>
{
    public static ReferenceEnumerable<T, U> Wrap<U>(in U enumerator)
        where U : ISourceEnumerator<T> =>
        new ReferenceEnumerable<T, U>(in enumerator);
}
