/*
 * Rent allocates a new array on every call; Return only resets each element to default and
 * releases nothing.
 */
using System;

namespace Unity.Entities {
    public static class MemoryUtils {
        public static Memory<T> Rent<T>(int count) {
            return new T[count];
        }

        public static void Return<T>(this Memory<T> memory) {
            var span = memory.Span;
            for (var i = 0; i < span.Length; i++) span[i] = default;
        }
    }
}
