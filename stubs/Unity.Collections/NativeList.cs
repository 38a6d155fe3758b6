// Stand-in for Unity.Collections.NativeList<T>: a growable list on unmanaged memory. Copies (such as
// those a job holds) share one header, so what a job adds is seen by its scheduler.
using System;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;

namespace Unity.Collections
{
	public unsafe struct NativeList<T> : IDisposable where T : struct
	{
		internal struct Header
		{
			public void* Ptr;
			public int Length;
			public int Capacity;
		}

		internal Header* m_ListData;
		private Allocator m_Allocator;

		public NativeList(Allocator allocator) : this(1, allocator)
		{
		}

		public NativeList(int initialCapacity, Allocator allocator)
		{
			m_Allocator = allocator;
			m_ListData = (Header*)UnsafeUtility.Malloc(sizeof(Header), 16, allocator);
			*m_ListData = default;
			SetCapacity(Math.Max(initialCapacity, 1));
		}

		public bool IsCreated => m_ListData != null;

		public int Length => m_ListData->Length;

		public T this[int index]
		{
			get
			{
				CheckIndex(index);
				return UnsafeUtility.ReadArrayElement<T>(m_ListData->Ptr, index);
			}
			set
			{
				CheckIndex(index);
				UnsafeUtility.WriteArrayElement(m_ListData->Ptr, index, value);
			}
		}

		private void CheckIndex(int index)
		{
			if ((uint)index >= (uint)m_ListData->Length)
			{
				throw new IndexOutOfRangeException($"Index {index} is out of range in NativeList of '{m_ListData->Length}' Length.");
			}
		}

		private void SetCapacity(int capacity)
		{
			int size = UnsafeUtility.SizeOf<T>();
			void* newPtr = UnsafeUtility.Malloc((long)capacity * size, 16, m_Allocator);
			if (m_ListData->Ptr != null)
			{
				UnsafeUtility.MemCpy(newPtr, m_ListData->Ptr, (long)m_ListData->Length * size);
				UnsafeUtility.Free(m_ListData->Ptr, m_Allocator);
			}
			m_ListData->Ptr = newPtr;
			m_ListData->Capacity = capacity;
		}

		public void Add(in T value)
		{
			if (m_ListData->Length == m_ListData->Capacity)
			{
				SetCapacity(m_ListData->Capacity * 2);
			}
			UnsafeUtility.WriteArrayElement(m_ListData->Ptr, m_ListData->Length++, value);
		}

		/// <summary>An array over the list's elements as they are now; it owns no memory.</summary>
		public NativeArray<T> AsDeferredJobArray()
		{
			return NativeArrayUnsafeUtility.ConvertExistingDataToNativeArray<T>(m_ListData->Ptr, m_ListData->Length, Allocator.None);
		}

		public NativeArray<T> AsArray()
		{
			return AsDeferredJobArray();
		}

		public static implicit operator NativeArray<T>(NativeList<T> list)
		{
			return list.AsDeferredJobArray();
		}

		public void Dispose()
		{
			if (m_ListData != null)
			{
				UnsafeUtility.Free(m_ListData->Ptr, m_Allocator);
				UnsafeUtility.Free(m_ListData, m_Allocator);
			}
			m_ListData = null;
		}

		/// <summary>Frees the list once the given job is done; the stand-in's jobs are done when scheduled.</summary>
		public JobHandle Dispose(JobHandle inputDeps)
		{
			inputDeps.Complete();
			Dispose();
			return inputDeps;
		}

		/// <summary>Sets the length, growing the storage as needed; new elements are zeroed unless told otherwise.</summary>
		public void Resize(int length, NativeArrayOptions options)
		{
			if (length > m_ListData->Capacity)
			{
				SetCapacity(length);
			}
			if (options == NativeArrayOptions.ClearMemory && length > m_ListData->Length)
			{
				int size = UnsafeUtility.SizeOf<T>();
				UnsafeUtility.MemClear((byte*)m_ListData->Ptr + (long)m_ListData->Length * size, (long)(length - m_ListData->Length) * size);
			}
			m_ListData->Length = length;
		}

		public void Clear()
		{
			m_ListData->Length = 0;
		}

		/// <summary>Appends to the list from a job; the stand-in's jobs run one at a time.</summary>
		public ParallelWriter AsParallelWriter()
		{
			return new ParallelWriter { m_List = this };
		}

		public struct ParallelWriter
		{
			internal NativeList<T> m_List;

			public void AddNoResize(T value)
			{
				m_List.Add(value);
			}
		}
	}
}
