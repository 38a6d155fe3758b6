/*
 * Two LINQ-style helpers: a stable ascending sort by key and an eager ForEach.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Unity.Entities
{
    /// <summary>
    /// Sequence helpers ComponentTypes32.ToString uses.
    /// </summary>
    internal static class EnumerableExtensions
    {
        public static IEnumerable<T> Sorted<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector) => source.OrderBy(keySelector);

        /// <summary>
        /// Runs the action at once on each item in sequence order; an exception stops the loop.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }
    }
}
