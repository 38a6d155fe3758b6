// Stand-in for Unity.Collections.NativeArray<T>: a fixed-length array on unmanaged memory. Copies
// share the memory; Dispose frees it (arrays made over existing memory with Allocator.None own nothing).
using System;
using System.Collections;
using System.Collections.Generic;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;

namespace Unity.Collections
{
	public unsafe struct NativeArray<T> : IDisposable, IEnumerable<T> where T : struct
	{
		internal void* m_Buffer;
		internal int m_Length;
		internal Allocator m_AllocatorLabel;

		public NativeArray(int length, Allocator allocator, NativeArrayOptions options = NativeArrayOptions.ClearMemory)
		{
			long size = (long)length * UnsafeUtility.SizeOf<T>();
			m_Buffer = UnsafeUtility.Malloc(size, 16, allocator);
			m_Length = length;
			m_AllocatorLabel = allocator;
			if (options == NativeArrayOptions.ClearMemory)
			{
				UnsafeUtility.MemClear(m_Buffer, size);
			}
		}

		public bool IsCreated => m_Buffer != null;

		public int Length => m_Length;

		public T this[int index]
		{
			get
			{
				CheckIndex(index);
				return UnsafeUtility.ReadArrayElement<T>(m_Buffer, index);
			}
			set
			{
				CheckIndex(index);
				UnsafeUtility.WriteArrayElement(m_Buffer, index, value);
			}
		}

		private void CheckIndex(int index)
		{
			if ((uint)index >= (uint)m_Length)
			{
				throw new IndexOutOfRangeException($"Index {index} is out of range of '{m_Length}' Length.");
			}
		}

		public void Dispose()
		{
			if (m_Buffer != null && m_AllocatorLabel > Allocator.None)
			{
				UnsafeUtility.Free(m_Buffer, m_AllocatorLabel);
			}
			m_Buffer = null;
			m_Length = 0;
		}

		/// <summary>Frees the memory once the given job is done; the stand-in's jobs are done when scheduled.</summary>
		public JobHandle Dispose(JobHandle inputDeps)
		{
			inputDeps.Complete();
			Dispose();
			return inputDeps;
		}

		public NativeArray<TTo> Reinterpret<TTo>() where TTo : struct
		{
			return new NativeArray<TTo>
			{
				m_Buffer = m_Buffer,
				m_Length = (int)((long)m_Length * UnsafeUtility.SizeOf<T>() / UnsafeUtility.SizeOf<TTo>()),
				m_AllocatorLabel = Allocator.None
			};
		}

		/// <summary>A view of part of the array; it owns no memory.</summary>
		public NativeArray<T> GetSubArray(int start, int length)
		{
			if (start < 0 || length < 0 || start + length > m_Length)
			{
				throw new ArgumentOutOfRangeException(nameof(start), $"Sub-array [{start}, {start + length}) is outside the array of Length {m_Length}.");
			}
			return new NativeArray<T> { m_Buffer = (byte*)m_Buffer + (long)start * UnsafeUtility.SizeOf<T>(), m_Length = length, m_AllocatorLabel = Allocator.None };
		}

		public IEnumerator<T> GetEnumerator()
		{
			for (int i = 0; i < m_Length; i++)
			{
				yield return this[i];
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>A new array holding a copy of the given one.</summary>
		public NativeArray(NativeArray<T> array, Allocator allocator) : this(array.m_Length, allocator, NativeArrayOptions.UninitializedMemory)
		{
			UnsafeUtility.MemCpy(m_Buffer, array.m_Buffer, (long)m_Length * UnsafeUtility.SizeOf<T>());
		}
	}
}
