// Stand-in for Unity.Collections.LowLevel.Unsafe.UnsafeList<T>: a growable list on unmanaged memory
// (the entity store keeps its archetypes' offsets and chunks in them).
using System;

namespace Unity.Collections.LowLevel.Unsafe
{
	public unsafe struct UnsafeList<T> : IDisposable where T : unmanaged
	{
		public T* Ptr;
		public int Length;
		public int Capacity;

		/// <summary>
		/// Capacity is raised to at least 1, and memory is always Persistent.
		/// </summary>
		public UnsafeList(int initialCapacity)
		{
			Ptr = (T*)UnsafeUtility.Malloc((long)Math.Max(initialCapacity, 1) * sizeof(T), 16, Allocator.Persistent);
			Length = 0;
			Capacity = Math.Max(initialCapacity, 1);
		}

		public ref T this[int index] => ref Ptr[index];

		public void Add(in T value)
		{
			if (Length == Capacity)
			{
				T* newPtr = (T*)UnsafeUtility.Malloc((long)Capacity * 2 * sizeof(T), 16, Allocator.Persistent);
				UnsafeUtility.MemCpy(newPtr, Ptr, (long)Length * sizeof(T));
				UnsafeUtility.Free(Ptr, Allocator.Persistent);
				Ptr = newPtr;
				Capacity *= 2;
			}
			Ptr[Length++] = value;
		}

		public void RemoveAtSwapBack(int index)
		{
			Ptr[index] = Ptr[--Length];
		}

		public void Dispose()
		{
			if (Ptr != null)
			{
				UnsafeUtility.Free(Ptr, Allocator.Persistent);
			}
			Ptr = null;
			Length = 0;
		}
	}
}
