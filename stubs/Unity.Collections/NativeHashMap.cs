// Stand-in for Unity.Collections.NativeHashMap<TKey,TValue>: a hash map that copies share (kept on
// the managed heap here, not in native memory).
using System;
using System.Collections.Generic;

namespace Unity.Collections
{
	public struct NativeHashMap<TKey, TValue> : IDisposable where TKey : struct where TValue : struct
	{
		private Dictionary<TKey, TValue> m_Map;

		public NativeHashMap(int capacity, Allocator allocator)
		{
			m_Map = new Dictionary<TKey, TValue>(capacity);
		}

		public bool IsCreated => m_Map != null;

		public int Count() => m_Map.Count;

		public bool TryGetValue(TKey key, out TValue item) => m_Map.TryGetValue(key, out item);

		public void Add(TKey key, TValue item) => m_Map.Add(key, item);

		public bool ContainsKey(TKey key) => m_Map.ContainsKey(key);

		public void Clear() => m_Map.Clear();

		public void Dispose()
		{
			m_Map = null;
		}
	}
}
