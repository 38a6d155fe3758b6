// Stand-in for Unity.Collections.LowLevel.Unsafe.NativeListUnsafeUtility.
namespace Unity.Collections.LowLevel.Unsafe
{
	public static unsafe class NativeListUnsafeUtility
	{
		public static void* GetUnsafePtr<T>(this NativeList<T> list) where T : struct
		{
			return list.m_ListData->Ptr;
		}
	}
}
