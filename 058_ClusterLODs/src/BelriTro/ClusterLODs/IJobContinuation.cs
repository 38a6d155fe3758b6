namespace BelriTro.ClusterLODs
{
	/// <summary>
	/// What runs after a queued job.
	/// </summary>
	public interface IJobContinuation
	{
	}
}
