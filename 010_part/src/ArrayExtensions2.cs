/*
 * Builds ArrayWrapper values from arrays or argument lists. It reads them back as a span, a
 * length, or a foreach-able sequence over the wrapper's array enumerator.
 */
using System;

public static class ArrayExtensions2
{
    public static ArrayWrapper<T> Of<T>(params T[] items) => new ArrayWrapper<T>(items);

    public static ReadOnlySpan<T> AsSpan<T>(this in ArrayWrapper<T> wrapper) => wrapper.Items;

    public static int GetLength<T>(this in ArrayWrapper<T> wrapper) => wrapper.Items?.Length ?? 0;

    public static ReferenceEnumerable<T, ArrayWrapper<T>.ArrayWrapperEnumerator>
        ToReferenceEnumerable<T>(this in ArrayWrapper<T> wrapper) =>
            ReferenceEnumerableFactory<T>.Wrap(wrapper.GetArrayEnumerator());
}
