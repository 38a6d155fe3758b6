// Stand-in for Unity.Collections.LowLevel.Unsafe.NativeArrayUnsafeUtility: raw pointers of and to NativeArrays.
namespace Unity.Collections.LowLevel.Unsafe
{
	public static unsafe class NativeArrayUnsafeUtility
	{
		public static NativeArray<T> ConvertExistingDataToNativeArray<T>(void* dataPointer, int length, Allocator allocator) where T : struct
		{
			return new NativeArray<T> { m_Buffer = dataPointer, m_Length = length, m_AllocatorLabel = allocator };
		}

		/// <summary>
		/// No access checks here, unlike Unity's safety-handle checks.
		/// </summary>
		public static void* GetUnsafePtr<T>(this NativeArray<T> nativeArray) where T : struct
		{
			return nativeArray.m_Buffer;
		}

		public static void* GetUnsafeReadOnlyPtr<T>(this NativeArray<T> nativeArray) where T : struct
		{
			return nativeArray.m_Buffer;
		}
	}
}
