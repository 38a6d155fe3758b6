using Unity.Jobs;

namespace BelriTro.ClusterLODs
{
	/// <summary>
	/// Watches scheduled jobs until they finish (JobTracker does).
	/// </summary>
	public interface JobRunner
	{
		JobDependencies Add(JobHandle handle);
	}
}
