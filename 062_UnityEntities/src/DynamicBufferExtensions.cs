/*
 * Finds and removes elements of a DynamicBuffer by value, either through the element's own
 * IEquatable implementation or through a struct comparer. Each search is a linear scan that stops
 * at the first match and returns -1 when there is none. The removal helpers build on these
 * searches and report whether anything was removed.
 */
using System;
using System.Collections.Generic;

namespace Unity.Entities
{
    public static class DynamicBufferExtensions
    {
        public static Int32 IndexOf<T>(this DynamicBuffer<T> buffer, T value) where T : struct, IEquatable<T>
        {
            for (int i = 0; i < buffer.Length; ++i)
            {
                if (buffer[i].Equals(value))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Removes only the first match and moves the last element into its slot, so the order of
        /// elements is not kept.
        /// </summary>
        public static bool RemoveSwapBack<T>(this DynamicBuffer<T> buffer, T value) where T : struct, IEquatable<T>
        {
            int match = buffer.IndexOf(value);

            if (match != -1)
            {
                buffer.RemoveAtSwapBack(match);
                return true;
            }

            return false;
        }

        public static Int32 IndexOf<T,T2>(this DynamicBuffer<T> buffer, T value, T2 equalityComparer) where T : struct where T2 : struct, IEqualityComparer<T>
        {
            var arrview = buffer.AsNativeArray();
            for (int i = 0; i < buffer.Length; ++i)
            {
                if (equalityComparer.Equals(arrview[i],value))
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Unlike RemoveSwapBack, RemoveAt keeps the remaining elements in order by shifting every
        /// element after the match down one slot.
        /// </summary>
        public static bool Remove<T,T2>(this DynamicBuffer<T> buffer, T value, T2 equalityComparer) where T : struct where T2 : struct, IEqualityComparer< T>
        {
            int match = buffer.IndexOf(value, equalityComparer);

            if (match != -1)
            {
                buffer.RemoveAt(match);
                return true;
            }

            return false;
        }
    }
}
