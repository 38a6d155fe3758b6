// Stand-in for Unity.Collections.NativeMultiHashMap<TKey, TValue>: its storage on unmanaged memory;
// only creation and disposal, which is what the game calls.
using System;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;

namespace Unity.Collections
{
	public unsafe struct NativeMultiHashMap<TKey, TValue> : IDisposable where TKey : struct, IEquatable<TKey> where TValue : struct
	{
		private void* m_Buffer;
		private Allocator m_Allocator;

		public NativeMultiHashMap(int capacity, Allocator allocator)
		{
			m_Allocator = allocator;
			m_Buffer = UnsafeUtility.Malloc((long)Math.Max(capacity, 1) * (UnsafeUtility.SizeOf<TKey>() + UnsafeUtility.SizeOf<TValue>() + sizeof(int)), 16, allocator);
		}

		public bool IsCreated => m_Buffer != null;

		public void Dispose()
		{
			if (m_Buffer != null)
			{
				UnsafeUtility.Free(m_Buffer, m_Allocator);
			}
			m_Buffer = null;
		}

		/// <summary>Frees the map once the given job is done; the stand-in's jobs are done when scheduled.</summary>
		public JobHandle Dispose(JobHandle inputDeps)
		{
			inputDeps.Complete();
			Dispose();
			return inputDeps;
		}
	}
}
