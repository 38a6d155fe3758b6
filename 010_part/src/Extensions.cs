/*
 * Provides list-style operations for the ChunkBuffer struct as extension methods, plus an
 * enumerator that maps another enumerator's elements. ChunkBuffer keeps an Items array and a
 * Count, and only the first Count slots are live. Methods that change the buffer take it by ref,
 * so changes to Items and Count reach the caller's variable, while methods that only read take it
 * by in. Add, Insert and Resize reserve room through EnsureCapacity before they write.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public interface ISourceEnumerator<T> : IEnumerator<T>, IEnumerator, IDisposable {
	ref T CurrentRef { get; }
}

public static class ArrayExtensions {
	public static ArrayWrapper<T> ToEnumerable<T>(this T[] source) {
		return new ArrayWrapper<T>(source);
	}
}

public interface ICountable {
	int Count {
		get;
	}

}

/// <summary>
/// Count is passed through unchanged because the mapping yields exactly one result per source
/// element.
/// </summary>
public struct SelectEnumerator<TSourceEnumerator, TSource, TResult> : ICountable, IEnumerator<TResult>, IEnumerator, IDisposable where TSourceEnumerator : ICountable, ISourceEnumerator<TSource> {
	private TSourceEnumerator _source;
	private readonly Selector<TSource, TResult> _selector;
	public readonly int Count {
		get => _source.Count;
	}

	public readonly TResult Current {
		// The selector runs again on every read of Current and gets the source element by
		// reference; the result is not cached.
		get => _selector.Invoke(ref _source.CurrentRef);
	}

	object IEnumerator.Current {
		get => Current;
	}

	internal SelectEnumerator(in TSourceEnumerator source, Selector<TSource, TResult> selector) {
		// Zeroes the whole struct first so every field is assigned before the individual stores.
		this = default;
		_source = source;
		_selector = selector;
	}
	public bool MoveNext() {
		return _source.MoveNext();
	}
	public void Reset() {
		_source.Reset();
	}
	public void Dispose() {
		_source.Dispose();
	}
}

public static class BufferExtensions {
	public static void Clear<T>(this ref ChunkBuffer<T> buffer) {
		// Only the first Count slots can hold items, so only they are cleared; a null Items array
		// is left as it is.
		if (buffer.Items != null)
			Array.Clear(buffer.Items, 0, buffer.Count);
		buffer.Count = 0;
	}
	public static string Describe<T>(this in ChunkBuffer<T> buffer) {
		return $"ChunkBuffer<{typeof(T).Name}>[{buffer.Count}/{buffer.Items?.Length ?? 0}]";
	}
	public static T[] ToArray<T>(this in ChunkBuffer<T> buffer) {
		return buffer.AsReadOnlySpan().ToArray();
	}
	public static int GetCount<T>(this in ChunkBuffer<T> buffer) {
		return buffer.Count;
	}
	public static ReadOnlySpan<T> AsReadOnlySpan<T>(this in ChunkBuffer<T> buffer) {
		return new ReadOnlySpan<T>(buffer.Items, 0, buffer.Count);
	}
	public static void Add<T>(this ref ChunkBuffer<T> buffer, in T item) {
		buffer.EnsureCapacity(buffer.Count + 1);
		buffer.Items[buffer.Count++] = item;
	}
	public static void Insert<T>(this ref ChunkBuffer<T> buffer, int index, in T item) {
		buffer.EnsureCapacity(buffer.Count + 1);
		// Shifts the items from index onward one slot to the right to open a gap; for example,
		// Count 3 and index 1 moves two items.
		Array.Copy(buffer.Items, index, buffer.Items, index + 1, buffer.Count - index);
		buffer.Items[index] = item;
		buffer.Count++;
	}
	public static void RemoveAt<T>(this ref ChunkBuffer<T> buffer, int index) {
		// Moves the tail one slot to the left, then resets the freed last slot to default while
		// shrinking Count.
		Array.Copy(buffer.Items, index + 1, buffer.Items, index, buffer.Count - index - 1);
		buffer.Items[--buffer.Count] = default;
	}
	/// <summary>
	/// Growing adds default items; shrinking clears the dropped ones.
	/// </summary>
	public static void Resize<T>(this ref ChunkBuffer<T> buffer, int size) {
		buffer.EnsureCapacity(size);
		// Clear, RemoveAt and this shrink keep slots past Count at default, so growing later
		// exposes only default items.
		if (size < buffer.Count)
			Array.Clear(buffer.Items, size, buffer.Count - size);
		buffer.Count = size;
	}
	/// <summary>
	/// Grows the array at least twofold, so that adding one item at a time stays cheap.
	/// </summary>
	private static void EnsureCapacity<T>(this ref ChunkBuffer<T> buffer, int capacity) {
		int length = buffer.Items?.Length ?? 0;
		if (length < capacity)
			Array.Resize(ref buffer.Items, Math.Max(capacity, Math.Max(length * 2, 4)));
	}
	public static void TrimExcess<T>(this ref ChunkBuffer<T> buffer) {
		// Cuts the array to exactly Count, so an empty buffer ends with a zero-length array and
		// the next Add grows it back to 4.
		Array.Resize(ref buffer.Items, buffer.Count);
	}
	public static bool Remove<T>(this ref ChunkBuffer<T> buffer, in T item) where T : IItemComparable<T> {
		int index = buffer.GetCursor().IndexOfValue<ChunkBuffer<T>.Cursor, T>(in item);
		if (index < 0)
			return false;
		buffer.RemoveAt(index);
		return true;
	}
	public static bool IsEmpty<T>(this in ChunkBuffer<T> buffer) {
		return buffer.Count == 0;
	}
	public static bool IsValidIndex<T>(this in ChunkBuffer<T> buffer, int index) {
		return index >= 0 && index < buffer.Count;
	}
	public static ChunkBuffer<T>.Cursor GetCursor<T>(this in ChunkBuffer<T> buffer) {
		// The cursor holds the array and count as they are now; a later resize swaps in a new
		// array that the cursor does not see.
		return new ChunkBuffer<T>.Cursor(buffer.Items, buffer.Count);
	}
	public static ChunkBuffer<T>.Builder CreateBuilder<T>(this ref ChunkBuffer<T> buffer) {
		return new ChunkBuffer<T>.Builder(buffer.Items, buffer.Count);
	}
	public static ReferenceEnumerable<T, ChunkBuffer<T>.Cursor> GetEnumerator<T>(this in ChunkBuffer<T> buffer) {
		return ReferenceEnumerableFactory<T>.Wrap(buffer.GetCursor());
	}
}
