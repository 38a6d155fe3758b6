using System;
using Unity.Collections;
using Unity.Jobs;

namespace Unity.Entities
{
	/// <summary>
	/// A struct that represents a native array being accessed asynchronously,
	/// together with the job handle that has to complete before the array is used
	/// or disposed on the main thread.
	/// </summary>
	public readonly struct NativeArrayAsync<T> : IDisposable
		where T : struct
	{
		readonly NativeArray<T> array;
		readonly JobHandle handle;
		public bool IsCreated => array.IsCreated;
		public int Length => array.Length;
		public JobHandle Handle => handle;
		public NativeArray<T> Array => array;

		public NativeArrayAsync(NativeArray<T> array, JobHandle handle)
		{
			this.array = array;
			this.handle = handle;
		}

		/// <summary>
		/// Blocks until the pending job finishes, so the returned array is free to read or write on
		/// the main thread.
		/// </summary>
		public NativeArray<T> Complete()
		{
			handle.Complete();
			return array;
		}

		public void Dispose()
		{
			// The job must finish before the memory is freed; disposing first would leave it
			// writing to released memory.
			handle.Complete();
			array.Dispose();
		}

		/// <summary>
		/// Schedules the free after both the stored handle and the caller's handle, without
		/// blocking; the caller must keep the returned handle.
		/// </summary>
		public JobHandle Dispose(JobHandle jobHandle)
		{
			var dispose = array.Dispose(JobHandle.CombineDependencies(handle, jobHandle));
			return dispose;
		}

		/// <summary>
		/// Reuses the same memory and handle, so the reinterpreted view is still bound to the
		/// original job.
		/// </summary>
		public NativeArrayAsync<TTo> Reinterpret<TTo>()
			where TTo : struct
			=> new NativeArrayAsync<TTo>(array.Reinterpret<TTo>(), handle);
	}
}
