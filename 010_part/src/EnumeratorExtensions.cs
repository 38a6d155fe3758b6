/// <summary>
/// Scans an ISourceEnumerator from its current position by calling MoveNext and then reading
/// CurrentRef. It answers whether any items match, how many match or where one matches, or it wraps
/// the enumerator for projection. The enumerator is taken by value, so when it is a struct the
/// caller's copy is not advanced.
/// </summary>
public static class EnumeratorExtensions
{
    public static bool AnyMatching<TSourceEnumerator, TArgs, TSource>(
        this TSourceEnumerator _,
        in TArgs _1,
        in ArgsPredicate<TArgs, TSource, bool> _2
    ) where TSourceEnumerator : ISourceEnumerator<TSource>
    {
        while (_.MoveNext())
            if (_2(in _1, in _.CurrentRef)) return true;
        return false;
    }

    public static int CountMatching<TSourceEnumerator, TArgs, TSource>(
        this TSourceEnumerator _,
        in TArgs _1,
        ArgsPredicate<TArgs, TSource, bool> _2
    ) where TSourceEnumerator : ISourceEnumerator<TSource>
    {
        int count = 0;
        while (_.MoveNext())
            if (_2(in _1, in _.CurrentRef)) count++;
        return count;
    }

    public static bool ContainsValue<TSourceEnumerator, TSource>(
        this TSourceEnumerator _,
        in TSource _1
    ) where TSourceEnumerator : ISourceEnumerator<TSource>
    where TSource : IItemComparable<TSource> =>
        _.IndexOfValue<TSourceEnumerator, TSource>(in _1) >= 0;

    public static int IndexOfValue<TSourceEnumerator, TSource>(
        this TSourceEnumerator _,
        in TSource _1
    ) where TSourceEnumerator : ISourceEnumerator<TSource>
    where TSource : IItemComparable<TSource>
    {
        // The index counts from where enumeration starts, not from the source's start; no match
        // returns -1.
        for (int index = 0; _.MoveNext(); index++)
            if (_.CurrentRef.IsSameItem(in _1)) return index;
        return -1;
    }

    public static SelectEnumerator<TSourceEnumerator, TSource, TResult>
        SelectWith<TSourceEnumerator, TSource, TResult>(
            this TSourceEnumerator _, Selector<TSource, TResult> _1
        )
        where TSourceEnumerator : ICountable, ISourceEnumerator<TSource>
        => new SelectEnumerator<TSourceEnumerator, TSource, TResult>(in _, _1);
}
