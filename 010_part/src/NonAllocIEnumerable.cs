/*
 * Lets any IEnumerator be used as an IEnumerable. Every GetEnumerator call hands back the stored
 * enumerator, so with a struct each foreach starts from the wrapped state, while the interface
 * methods return it boxed.
 */
using System.Collections.Generic;

public readonly struct EnumeratorWrapper<T, U> : IEnumerable<T>
    where U : IEnumerator<T>
{
    internal readonly U Source;

    internal EnumeratorWrapper(in U enumerator) =>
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

public static class EnumeratorWrapperFactory<T>
{
    public static EnumeratorWrapper<T, U> Wrap<U>(in U enumerator)
        where U : IEnumerator<T> =>
        new EnumeratorWrapper<T, U>(in enumerator);
}
