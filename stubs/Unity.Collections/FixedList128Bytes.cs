// Stand-in for Unity.Collections.FixedList128Bytes<T>: a list kept inside 128 bytes (2 for the length).
using System;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Collections
{
	public unsafe struct FixedList128Bytes<T> where T : unmanaged
	{
		private ushort length;
		private fixed byte buffer[126];

		public int Length => length;

		public int Capacity => 126 / sizeof(T);

		public T this[int index]
		{
			get
			{
				CheckIndex(index);
				fixed (byte* p = buffer)
				{
					return ((T*)p)[index];
				}
			}
			set
			{
				CheckIndex(index);
				fixed (byte* p = buffer)
				{
					((T*)p)[index] = value;
				}
			}
		}

		private void CheckIndex(int index)
		{
			if ((uint)index >= length)
			{
				throw new IndexOutOfRangeException($"Index {index} is out of range in FixedList of '{length}' Length.");
			}
		}

		public void Add(in T item)
		{
			if (length >= Capacity)
			{
				throw new IndexOutOfRangeException($"FixedList of Capacity {Capacity} is full.");
			}
			length++;
			this[length - 1] = item;
		}
	}
}
