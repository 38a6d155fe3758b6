// Stand-in for Unity.Collections.NativeMultiHashMapIterator<TKey>: where a lookup of a key's values
// goes on from.
using System;

namespace Unity.Collections
{
	public struct NativeMultiHashMapIterator<TKey> where TKey : struct, IEquatable<TKey>
	{
		internal TKey key;
		internal int nextEntryIndex;
	}
}
