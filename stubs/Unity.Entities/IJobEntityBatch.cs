// Stand-in for Unity.Entities.IJobEntityBatch and its Run/Schedule extensions: the job's Execute is
// called on the calling thread for each chunk of the query, one batch a chunk.
using Unity.Jobs;

namespace Unity.Entities
{
	public interface IJobEntityBatch
	{
		void Execute(ArchetypeChunk batchInChunk, int batchIndex);
	}

	public static class JobEntityBatchExtensions
	{
		public static void Run<T>(this T jobData, EntityQuery query) where T : struct, IJobEntityBatch
		{
			int batchIndex = 0;
			query.ForEachArchetypeChunk(chunk => jobData.Execute(chunk, batchIndex++));
		}

		public static JobHandle Schedule<T>(this T jobData, EntityQuery query, JobHandle dependsOn = default) where T : struct, IJobEntityBatch
		{
			dependsOn.Complete();
			jobData.Run(query);
			return JobHandle.Next();
		}
	}
}
