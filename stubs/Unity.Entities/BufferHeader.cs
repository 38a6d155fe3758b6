// Stand-in for Unity.Entities.BufferHeader: what a dynamic buffer's column holds in a chunk. The
// elements always live on the heap (the stand-in keeps no internal capacity).
namespace Unity.Entities
{
	internal unsafe struct BufferHeader
	{
		public byte* Pointer;
		public int Length;
		public int Capacity;

		public static void EnsureCapacity(BufferHeader* header, int count, int elementSize)
		{
			if (count <= header->Capacity)
			{
				return;
			}
			int capacity = System.Math.Max(count, header->Capacity * 2);
			byte* pointer = (byte*)Unity.Collections.LowLevel.Unsafe.UnsafeUtility.Malloc((long)capacity * elementSize, 16, Unity.Collections.Allocator.Persistent);
			if (header->Pointer != null)
			{
				Unity.Collections.LowLevel.Unsafe.UnsafeUtility.MemCpy(pointer, header->Pointer, (long)header->Length * elementSize);
				Unity.Collections.LowLevel.Unsafe.UnsafeUtility.Free(header->Pointer, Unity.Collections.Allocator.Persistent);
			}
			header->Pointer = pointer;
			header->Capacity = capacity;
		}

		public static void Destroy(BufferHeader* header)
		{
			if (header->Pointer != null)
			{
				Unity.Collections.LowLevel.Unsafe.UnsafeUtility.Free(header->Pointer, Unity.Collections.Allocator.Persistent);
			}
			*header = default;
		}
	}
}
