// Stand-in for Unity.Jobs.LowLevel.Unsafe.JobHandleUnsafeUtility.
namespace Unity.Jobs.LowLevel.Unsafe
{
	public static unsafe class JobHandleUnsafeUtility
	{
		public static JobHandle CombineDependencies(JobHandle* jobs, int count)
		{
			JobHandle combined = default;
			for (int i = 0; i < count; i++)
			{
				combined = JobHandle.CombineDependencies(combined, jobs[i]);
			}
			return combined;
		}
	}
}
