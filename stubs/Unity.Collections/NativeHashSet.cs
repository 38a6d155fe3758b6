// Stand-in for Unity.Collections.NativeHashSet<T>: a set that copies share (kept on the managed heap
// here), with the writer jobs add through.
using System;
using System.Collections.Generic;

namespace Unity.Collections
{
	public struct NativeHashSet<T> : IDisposable where T : unmanaged, IEquatable<T>
	{
		private HashSet<T> m_Set;

		/// <summary>
		/// The allocator is ignored.
		/// </summary>
		public NativeHashSet(int capacity, Allocator allocator)
		{
			m_Set = new HashSet<T>(capacity);
		}

		public bool IsCreated => m_Set != null;

		public int Count() => m_Set.Count;

		public bool Add(T item) => m_Set.Add(item);

		public bool Contains(T item) => m_Set.Contains(item);

		public NativeArray<T> ToNativeArray(Allocator allocator)
		{
			var array = new NativeArray<T>(m_Set.Count, allocator);
			int i = 0;
			foreach (T item in m_Set)
			{
				array[i++] = item;
			}
			return array;
		}

		public ParallelWriter AsParallelWriter()
		{
			return new ParallelWriter { m_Set = this };
		}

		public void Dispose()
		{
			m_Set = null;
		}

		public struct ParallelWriter
		{
			internal NativeHashSet<T> m_Set;

			/// <summary>
			/// Grows the set as needed, whereas Unity's parallel writer keeps the capacity fixed.
			/// </summary>
			public bool Add(T item) => m_Set.Add(item);
		}
	}
}
