// Stand-in for Unity.Collections.NativeArray<T>: a fixed-length array of unmanaged values in unmanaged memory.
using System;
using System.Runtime.InteropServices;

namespace Unity.Collections
{
	public unsafe struct NativeArray<T> : IDisposable where T : unmanaged
	{
		public NativeArray(int length, Allocator allocator, NativeArrayOptions options = NativeArrayOptions.ClearMemory)
		{
			buffer = (T*)NativeMemory.AllocZeroed((nuint)Math.Max(length, 1), (nuint)sizeof(T));
			this.length = length;
		}

		internal NativeArray(T* buffer, int length)
		{
			this.buffer = buffer;
			this.length = length;
		}

		public int Length => length;

		public bool IsCreated => buffer != null;

		public T this[int index]
		{
			get
			{
				CheckIndex(index);
				return buffer[index];
			}
			set
			{
				CheckIndex(index);
				buffer[index] = value;
			}
		}

		public void Dispose()
		{
			NativeMemory.Free(buffer);
			buffer = null;
			length = 0;
		}

		private void CheckIndex(int index)
		{
			if ((uint)index >= (uint)length)
			{
				throw new IndexOutOfRangeException("Index " + index + " is out of range of '" + length + "' Length.");
			}
		}

		private T* buffer;

		private int length;
	}
}
