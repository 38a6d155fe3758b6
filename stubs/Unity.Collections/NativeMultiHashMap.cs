// Stand-in for Unity.Collections.NativeMultiHashMap: the type only; nothing fills one yet.
namespace Unity.Collections
{
	public struct NativeMultiHashMap<TKey, TValue> where TKey : unmanaged where TValue : unmanaged
	{
	}
}
