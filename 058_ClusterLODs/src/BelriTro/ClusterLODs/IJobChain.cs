using System;

namespace BelriTro.ClusterLODs
{
	/// <summary>
	/// A queued job that callers can complete and chain actions after.
	/// </summary>
	public interface IJobChain
	{
		void Complete();

		IJobChain ContinueWith(Action action);

		IJobChain ContinueWithAll(Action action);

		IJobChain ContinueWithAny(Action action);

		IJobChain ContinueWithNext(Action action);
	}
}
