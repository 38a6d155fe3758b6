using System.Collections.Generic;

public static class EnumeratorHelpers<T>
{
    /// <summary>
    /// A struct enumerator is copied here and the caller's position is unchanged.
    /// </summary>
    public static bool HasElements<TSourceEnumerator>(TSourceEnumerator toEnumerator)
        where TSourceEnumerator : IEnumerator<T> => false;

    /// <summary>
    /// Also requires ICountable.
    /// </summary>
    public static T[] ToArrayFrom<TSourceEnumerator>(TSourceEnumerator toEnumerator)
        where TSourceEnumerator : ICountable, IEnumerator<T> => null;

    public static T FirstElement<TSourceEnumerator>(TSourceEnumerator toEnumerator)
        where TSourceEnumerator : IEnumerator<T> => default;
}
