using System;
using System.Collections;
using System.Collections.Generic;

public interface ISourceEnumerator<T> : IEnumerator<T>, IEnumerator, IDisposable {
	/// <summary>
	/// Hands out the current item by reference, so callers can read or change it in place without
	/// copying it.
	/// </summary>
	ref T CurrentRef { get; }
}

public static class ArrayExtensions {
	public static ArrayWrapper<T> ToEnumerable<T>(this T[] source) {
		return default;
	}
}

public interface ICountable {
	int Count {
		get;
	}

}

/// <summary>
/// The source must be countable and must give its current item by reference.
/// </summary>
public struct SelectEnumerator<TSourceEnumerator, TSource, TResult> : ICountable, IEnumerator<TResult>, IEnumerator, IDisposable where TSourceEnumerator : ICountable, ISourceEnumerator<TSource> {
	private TSourceEnumerator _source;
	private readonly Selector<TSource, TResult> _selector;
	public readonly int Count {
		get => default;
	}

	public readonly TResult Current {
		// The selector takes the source item by reference, so a large TSource is not copied on
		// each read.
		get => _selector.Invoke(ref _source.CurrentRef);
	}

	object IEnumerator.Current {
		get => null;
	}

	internal SelectEnumerator(in TSourceEnumerator source, Selector<TSource, TResult> selector) {
		this = default;
	}
	public bool MoveNext() {
		return default;
	}
	public void Reset() {
	}
	public void Dispose() {
	}
}

public static class BufferExtensions {
	/// <summary>
	/// A ref receiver makes changes reach the caller's buffer rather than a copy, so the receiver
	/// must be an assignable variable.
	/// </summary>
	public static void Clear<T>(this ref ChunkBuffer<T> buffer) {
	}
	/// <summary>
	/// An in receiver passes the buffer struct by read-only reference, which avoids copying it per
	/// call.
	/// </summary>
	public static string Describe<T>(this in ChunkBuffer<T> buffer) {
		return null;
	}
	public static T[] ToArray<T>(this in ChunkBuffer<T> buffer) {
		return null;
	}
	public static int GetCount<T>(this in ChunkBuffer<T> buffer) {
		return default;
	}
	public static ReadOnlySpan<T> AsReadOnlySpan<T>(this in ChunkBuffer<T> buffer) {
		return default;
	}
	public static void Add<T>(this ref ChunkBuffer<T> buffer, in T item) {
	}
	public static void Insert<T>(this ref ChunkBuffer<T> buffer, int index, in T item) {
	}
	public static void RemoveAt<T>(this ref ChunkBuffer<T> buffer, int index) {
	}
	public static void Resize<T>(this ref ChunkBuffer<T> buffer, int size) {
	}
	private static void EnsureCapacity<T>(this ref ChunkBuffer<T> buffer, int capacity) {
	}
	public static void TrimExcess<T>(this ref ChunkBuffer<T> buffer) {
	}
	/// <summary>
	/// Only item types that implement IItemComparable&lt;T&gt; can be removed by value.
	/// </summary>
	public static bool Remove<T>(this ref ChunkBuffer<T> buffer, in T item) where T : IItemComparable<T> {
		return default;
	}
	public static bool IsEmpty<T>(this in ChunkBuffer<T> buffer) {
		return default;
	}
	public static bool IsValidIndex<T>(this in ChunkBuffer<T> buffer, int index) {
		return default;
	}
	public static ChunkBuffer<T>.Cursor GetCursor<T>(this in ChunkBuffer<T> buffer) {
		return default;
	}
	public static ChunkBuffer<T>.Builder CreateBuilder<T>(this ref ChunkBuffer<T> buffer) {
		return default;
	}
	public static ReferenceEnumerable<T, ChunkBuffer<T>.Cursor> GetEnumerator<T>(this in ChunkBuffer<T> buffer) {
		return default;
	}
}
