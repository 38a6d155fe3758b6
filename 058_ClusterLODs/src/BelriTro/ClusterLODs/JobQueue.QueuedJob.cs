using System;
using Unity.Jobs;

namespace BelriTro.ClusterLODs
{
	public partial class JobQueue
	{
		/// <summary>
		/// The other half of QueuedJob: its queue, its handle once run, and the actions chained after it.
		/// </summary>
		private partial class QueuedJob
		{
			private readonly JobQueue queue;

			private JobHandle handle;

			private bool started;

			private bool finished;

			private Action chained;

			public QueuedJob(JobQueue queue, Func<JobHandle> scheduleJob)
			{
				this.queue = queue;
				this.scheduleJob = scheduleJob;
			}

			/// <summary>
			/// The action runs once the job completes, before the queue moves on.
			/// </summary>
			private IJobChain Chain(Action action)
			{
				this.chained += action;
				return this;
			}

			/// <summary>
			/// Completes a running job once: its chained actions run, then Continuation lets the queue
			/// start the next job. A job that has not run yet is left alone.
			/// </summary>
			public void Complete()
			{
				if (!this.started || this.finished)
				{
					return;
				}
				this.handle.Complete();
				this.finished = true;
				this.chained?.Invoke();
				this.Continuation?.Invoke();
			}
		}
	}
}
