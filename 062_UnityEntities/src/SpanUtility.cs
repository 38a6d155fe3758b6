/*
 * Views a NativeArray or NativeList as a Span over its unsafe pointer and length, with no copy.
 */
using System;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
    public static class SpanUtility
    {
        public static Span<T> AsSpan<T>(this NativeArray<T> array) where T : struct
        {
            // Empty containers return Span.Empty without asking for a pointer.
            if (array.Length == 0) return Span<T>.Empty;
            unsafe
            {
                return new Span<T>(array.GetUnsafePtr(), array.Length);
            }
        }

        public static Span<T> AsSpan<T>(this NativeList<T> list) where T : unmanaged
        {
            if (list.Length == 0) return Span<T>.Empty;
            unsafe
            {
                return new Span<T>(list.GetUnsafePtr(), list.Length);
            }
        }
    }
}
