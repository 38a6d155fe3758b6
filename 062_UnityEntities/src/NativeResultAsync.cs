using System;
using Unity.Collections;
using Unity.Jobs;

namespace Unity.Entities
{
	/// <summary>
	/// A struct that represents a native array being accessed asynchronously,
	/// together with the job handle that has to complete before the array is disposed.
	/// </summary>
	public struct NativeResultAsync<T> : IDisposable
		where T : struct
	{
		readonly NativeArray<T> array;
		readonly JobHandle handle;

		public NativeResultAsync(NativeArray<T> array, JobHandle handle)
		{
			this.array = array;
			this.handle = handle;
		}

		/// <summary>
		/// Waits for the job before freeing, because freeing memory a running job still uses would
		/// corrupt it.
		/// </summary>
		public void Dispose()
		{
			handle.Complete();
			array.Dispose();
		}
	}

	/// <summary>
	/// A struct that represents a native list being accessed asynchronously,
	/// together with the job handle that has to complete before the list is used
	/// or disposed on the main thread.
	/// </summary>
	public readonly struct NativeListAsync<T> : IDisposable
		where T : struct
	{
		readonly NativeList<T> list;
		readonly JobHandle handle;
		public bool IsCreated => list.IsCreated;
		public int Length => list.Length;
		public JobHandle Handle => handle;

		public NativeListAsync(NativeList<T> list, JobHandle handle)
		{
			this.list = list;
			this.handle = handle;
		}

		/// <summary>
		/// The deferred array reads the list length when the job runs, not now, and it keeps the
		/// list's handle so that later jobs chain after the job filling the list.
		/// </summary>
		public NativeArrayAsync<T> AsDeferredJobArrayAsync() => new NativeArrayAsync<T>(list.AsDeferredJobArray(), Handle);

		public NativeList<T> Complete()
		{
			handle.Complete();
			return list;
		}

		/// <summary>
		/// Completes the producing job first so that the list is never freed while that job is
		/// still writing to it.
		/// </summary>
		public void Dispose()
		{
			handle.Complete();
			list.Dispose();
		}

		/// <summary>
		/// Non-blocking disposal that runs after both jobs; the returned handle must be tracked to
		/// be sure the free has happened.
		/// </summary>
		public JobHandle Dispose(JobHandle jobHandle)
		{
			var dispose = list.Dispose(JobHandle.CombineDependencies(handle, jobHandle));
			return dispose;
		}
	}
}
