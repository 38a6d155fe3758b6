// Stand-in for Unity.Collections.LowLevel.Unsafe.UnsafeUtility: raw memory on the process heap.
using SysUnsafe = System.Runtime.CompilerServices.Unsafe;
using System.Runtime.InteropServices;

namespace Unity.Collections.LowLevel.Unsafe
{
	public static unsafe class UnsafeUtility
	{
		public static void MemCpy(void* destination, void* source, long size)
		{
			System.Buffer.MemoryCopy(source, destination, size, size);
		}

		public static int SizeOf<T>() where T : struct
		{
			return SysUnsafe.SizeOf<T>();
		}

		/// <summary>
		/// The allocator is ignored; every block comes from the process heap.
		/// </summary>
		public static void* Malloc(long size, int alignment, Allocator allocator)
		{
			return NativeMemory.AlignedAlloc((nuint)System.Math.Max(size, 1), (nuint)System.Math.Max(alignment, 1));
		}

		public static void Free(void* memory, Allocator allocator)
		{
			NativeMemory.AlignedFree(memory);
		}

		public static void MemClear(void* destination, long size)
		{
			NativeMemory.Clear(destination, (nuint)size);
		}

		public static T ReadArrayElement<T>(void* source, int index)
		{
			return SysUnsafe.Read<T>((byte*)source + (long)index * SysUnsafe.SizeOf<T>());
		}

		public static void WriteArrayElement<T>(void* destination, int index, T value)
		{
			SysUnsafe.Write((byte*)destination + (long)index * SysUnsafe.SizeOf<T>(), value);
		}
	}
}
