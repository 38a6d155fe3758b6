/*
 * Reads from an IEnumerator: tests for an element, copies items into a Count-sized array, or takes
 * the first item.
 */
using System.Collections.Generic;

public static class EnumeratorHelpers<T>
{
    public static bool HasElements<TSourceEnumerator>(TSourceEnumerator toEnumerator)
        where TSourceEnumerator : IEnumerator<T> => toEnumerator.MoveNext();

    public static T[] ToArrayFrom<TSourceEnumerator>(TSourceEnumerator toEnumerator)
        where TSourceEnumerator : ICountable, IEnumerator<T>
    {
        var array = new T[toEnumerator.Count];
        // Fewer items than Count leave trailing slots default; e.g. Count 3 with two items gives
        // one default at the end.
        for (int index = 0; index < array.Length && toEnumerator.MoveNext(); index++)
            array[index] = toEnumerator.Current;
        return array;
    }

    public static T FirstElement<TSourceEnumerator>(TSourceEnumerator toEnumerator)
        where TSourceEnumerator : IEnumerator<T> =>
        toEnumerator.MoveNext() ? toEnumerator.Current : default;
}
