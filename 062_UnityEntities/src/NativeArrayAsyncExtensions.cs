/*
 * Combines job handles taken from plain handles, NativeArrayAsync and NativeListAsync wrappers, or
 * a span, and pairs a NativeList with a handle.
 */
using System;
using Unity.Collections;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;

namespace Unity.Entities
{
	public static class NativeArrayAsyncExtensions
	{
		public static NativeListAsync<T> AsAsync<T>(this NativeList<T> list, JobHandle handle) where T : struct => new NativeListAsync<T>(list, handle);

		public static JobHandle CombineHandles(this JobHandle a, JobHandle b) => JobHandle.CombineDependencies(a, b);

		public static JobHandle CombineHandles<T>(this JobHandle a, NativeArrayAsync<T> b) where T : struct => JobHandle.CombineDependencies(a, b.Handle);

		public static JobHandle CombineHandles<T>(this JobHandle a, NativeListAsync<T> b) where T : struct => JobHandle.CombineDependencies(a, b.Handle);

		public static JobHandle CombineHandles<T>(this NativeListAsync<T> a, NativeListAsync<T> b) where T : struct => JobHandle.CombineDependencies(a.Handle, b.Handle);

		public static unsafe JobHandle Combine(this Span<JobHandle> handles)
		{
			// Pinning the span keeps the pointer valid while the unsafe combine reads
			// handles.Length entries from it.
			fixed (JobHandle* ptr = handles)
			{
				return JobHandleUnsafeUtility.CombineDependencies(ptr, handles.Length);
			}
		}
	}
}
