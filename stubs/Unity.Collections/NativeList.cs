// Stand-in for Unity.Collections.NativeList<T>: a growable list of unmanaged values in unmanaged memory.
using System;
using System.Runtime.InteropServices;

namespace Unity.Collections
{
	public unsafe struct NativeList<T> : IDisposable where T : unmanaged
	{
		public NativeList(Allocator allocator) : this(1, allocator)
		{
		}

		public NativeList(int initialCapacity, Allocator allocator)
		{
			data = (Data*)NativeMemory.AllocZeroed((nuint)sizeof(Data));
			data->Capacity = Math.Max(initialCapacity, 1);
			data->Buffer = (T*)NativeMemory.Alloc((nuint)data->Capacity, (nuint)sizeof(T));
		}

		public int Length => data->Length;

		public bool IsCreated => data != null;

		public T this[int index]
		{
			get => AsArray()[index];
			set
			{
				NativeArray<T> array = AsArray();
				array[index] = value;
			}
		}

		public void Add(in T value)
		{
			if (data->Length == data->Capacity)
			{
				data->Capacity *= 2;
				data->Buffer = (T*)NativeMemory.Realloc(data->Buffer, (nuint)(data->Capacity * sizeof(T)));
			}
			data->Buffer[data->Length++] = value;
		}

		/// <summary>A view of the items, valid until the list grows or is disposed.</summary>
		public NativeArray<T> AsArray() => new NativeArray<T>(data->Buffer, data->Length);

		public void Dispose()
		{
			if (data != null)
			{
				NativeMemory.Free(data->Buffer);
				NativeMemory.Free(data);
				data = null;
			}
		}

		private struct Data
		{
			public T* Buffer;

			public int Length;

			public int Capacity;
		}

		private Data* data;
	}
}
