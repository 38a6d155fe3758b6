// Stand-in for Unity.Collections.NativeMultiHashMap<TKey, TValue>: several values per key, kept on
// unmanaged memory as two parallel lists (copies, such as those a job holds, share them). Lookups
// scan the entries in the order they were added.
using System;
using Unity.Jobs;

namespace Unity.Collections
{
	public struct NativeMultiHashMap<TKey, TValue> : IDisposable where TKey : struct, IEquatable<TKey> where TValue : struct
	{
		private NativeList<TKey> m_Keys;
		private NativeList<TValue> m_Values;

		public NativeMultiHashMap(int capacity, Allocator allocator)
		{
			m_Keys = new NativeList<TKey>(capacity, allocator);
			m_Values = new NativeList<TValue>(capacity, allocator);
		}

		public bool IsCreated => m_Keys.IsCreated;

		public void Dispose()
		{
			m_Keys.Dispose();
			m_Values.Dispose();
		}

		/// <summary>Frees the map once the given job is done; the stand-in's jobs are done when scheduled.</summary>
		public JobHandle Dispose(JobHandle inputDeps)
		{
			inputDeps.Complete();
			Dispose();
			return inputDeps;
		}

		public void Add(TKey key, TValue item)
		{
			m_Keys.Add(key);
			m_Values.Add(item);
		}

		public bool TryGetFirstValue(TKey key, out TValue item, out NativeMultiHashMapIterator<TKey> it)
		{
			it = new NativeMultiHashMapIterator<TKey> { key = key, nextEntryIndex = 0 };
			return TryGetNextValue(out item, ref it);
		}

		public bool TryGetNextValue(out TValue item, ref NativeMultiHashMapIterator<TKey> it)
		{
			for (int i = it.nextEntryIndex; i < m_Keys.Length; i++)
			{
				if (m_Keys[i].Equals(it.key))
				{
					item = m_Values[i];
					it.nextEntryIndex = i + 1;
					return true;
				}
			}
			item = default;
			it.nextEntryIndex = m_Keys.Length;
			return false;
		}
	}
}
