// Stand-in for Unity.Collections.NativeSlice<T>: a view of a range of a NativeArray's memory.
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Collections
{
	public unsafe struct NativeSlice<T> where T : struct
	{
		private byte* m_Buffer;
		private int m_Length;

		public NativeSlice(NativeArray<T> array, int start, int length)
		{
			if (start < 0 || length < 0 || start + length > array.Length)
			{
				throw new System.ArgumentOutOfRangeException(nameof(start), $"Slice [{start}, {start + length}) is outside the array of Length {array.Length}.");
			}
			m_Buffer = (byte*)array.m_Buffer + (long)start * UnsafeUtility.SizeOf<T>();
			m_Length = length;
		}

		public int Length => m_Length;

		/// <summary>
		/// Read-only here; Unity's NativeSlice indexer can also be set.
		/// </summary>
		public T this[int index]
		{
			get
			{
				if ((uint)index >= (uint)m_Length)
				{
					throw new System.IndexOutOfRangeException($"Index {index} is out of range of '{m_Length}' Length.");
				}
				return UnsafeUtility.ReadArrayElement<T>(m_Buffer, index);
			}
		}

		public NativeSlice<T> Slice(int start, int length)
		{
			var array = NativeArrayUnsafeUtility.ConvertExistingDataToNativeArray<T>(m_Buffer, m_Length, Allocator.None);
			return new NativeSlice<T>(array, start, length);
		}
	}
}
