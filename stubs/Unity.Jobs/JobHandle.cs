// Stand-in for Unity.Jobs.JobHandle: jobs here run when scheduled, so a handle has nothing to wait on.
namespace Unity.Jobs
{
	public struct JobHandle
	{
		public void Complete()
		{
		}
	}
}
