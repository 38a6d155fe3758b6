// Stand-in for Unity.Entities.IJobParallelForBurstSchedulable: Execute(index) for each index, run
// on the calling thread when scheduled.
using Unity.Jobs;

namespace Unity.Entities
{
	internal interface IJobParallelForBurstSchedulable
	{
		void Execute(int index);
	}

	internal static class JobParallelForBurstSchedulableExtensions
	{
		public static JobHandle ScheduleParallel<T>(this T jobData, int arrayLength, int innerloopBatchCount, JobHandle dependsOn) where T : struct, IJobParallelForBurstSchedulable
		{
			dependsOn.Complete();
			for (int i = 0; i < arrayLength; i++)
			{
				jobData.Execute(i);
			}
			return JobHandle.Next();
		}
	}
}
