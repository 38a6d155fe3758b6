/*
 * Joins any sequence's items into one string with string.Join, using a comma-and-space separator
 * or a given one.
 */
using System.Collections.Generic;

internal static class EnumerableTextExtensions
{
    public static string JoinToStringComma<T>(
       this IEnumerable<T> toCycle) =>
        toCycle.JoinToString(", ");

    public static string JoinToString<T>(
       this IEnumerable<T> toCycle, string separator) =>
        string.Join(separator, toCycle);
}
