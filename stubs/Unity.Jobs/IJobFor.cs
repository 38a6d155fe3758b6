// Stand-in for Unity.Jobs.IJobFor and its Run/Schedule extensions: Execute runs for each index on the
// calling thread.
namespace Unity.Jobs
{
	public interface IJobFor
	{
		void Execute(int index);
	}

	public static class IJobForExtensions
	{
		public static void Run<T>(this T jobData, int arrayLength) where T : struct, IJobFor
		{
			for (int i = 0; i < arrayLength; i++)
			{
				jobData.Execute(i);
			}
		}

		public static JobHandle Schedule<T>(this T jobData, int arrayLength, JobHandle dependency) where T : struct, IJobFor
		{
			dependency.Complete();
			jobData.Run(arrayLength);
			return JobHandle.Next();
		}

		public static JobHandle ScheduleParallel<T>(this T jobData, int arrayLength, int innerloopBatchCount, JobHandle dependency) where T : struct, IJobFor
		{
			return jobData.Schedule(arrayLength, dependency);
		}
	}
}
