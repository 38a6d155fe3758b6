// Stand-in for Unity.Collections.CollectionHelper.
namespace Unity.Collections
{
	public static class CollectionHelper
	{
		public static NativeArray<T> CreateNativeArray<T>(int length, Allocator allocator, NativeArrayOptions options = NativeArrayOptions.ClearMemory) where T : struct
		{
			return new NativeArray<T>(length, allocator, options);
		}
	}
}
