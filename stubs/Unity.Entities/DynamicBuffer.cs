// Stand-in for Unity.Entities.DynamicBuffer<T>: a view of an entity's buffer; elements on the heap.
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	public unsafe struct DynamicBuffer<T> where T : struct
	{
		private BufferHeader* m_Buffer;

		internal DynamicBuffer(BufferHeader* header)
		{
			m_Buffer = header;
		}

		public bool IsCreated => m_Buffer != null;

		public int Length => m_Buffer->Length;

		public T this[int index]
		{
			get
			{
				CheckIndex(index);
				return UnsafeUtility.ReadArrayElement<T>(m_Buffer->Pointer, index);
			}
			set
			{
				CheckIndex(index);
				UnsafeUtility.WriteArrayElement(m_Buffer->Pointer, index, value);
			}
		}

		private void CheckIndex(int index)
		{
			if ((uint)index >= (uint)m_Buffer->Length)
			{
				throw new System.IndexOutOfRangeException($"Index {index} is out of range in DynamicBuffer of '{m_Buffer->Length}' Length.");
			}
		}

		public int Add(T element)
		{
			BufferHeader.EnsureCapacity(m_Buffer, m_Buffer->Length + 1, UnsafeUtility.SizeOf<T>());
			UnsafeUtility.WriteArrayElement(m_Buffer->Pointer, m_Buffer->Length, element);
			return m_Buffer->Length++;
		}

		public void RemoveAt(int index)
		{
			CheckIndex(index);
			int size = UnsafeUtility.SizeOf<T>();
			UnsafeUtility.MemCpy(m_Buffer->Pointer + index * size, m_Buffer->Pointer + (index + 1) * size, (long)(m_Buffer->Length - index - 1) * size);
			m_Buffer->Length--;
		}

		public void RemoveAtSwapBack(int index)
		{
			CheckIndex(index);
			this[index] = this[m_Buffer->Length - 1];
			m_Buffer->Length--;
		}

		/// <summary>An array over the buffer's elements; it owns no memory and is valid until the buffer changes.</summary>
		public NativeArray<T> AsNativeArray()
		{
			return NativeArrayUnsafeUtility.ConvertExistingDataToNativeArray<T>(m_Buffer->Pointer, m_Buffer->Length, Allocator.None);
		}
	}
}
