/*
 * Runs job chains one at a time, in the order they were added. Add puts each job both in the
 * active list, whose head is the running job, and in the pending queue, which ScheduleQueuedJobs
 * drains to attach callbacks. Those callbacks drop the head and start the next job, so a job runs
 * only on reaching the head.
 */
using System;
using System.Collections.Generic;
using BelriTro.Datastructures.Singletons.Runtime;
using Unity.Jobs;

namespace BelriTro.ClusterLODs
{
	public partial class JobQueue : SingletonMonoBehaviour<JobQueue>
	{
		private Queue<JobQueue.QueuedJob> pendingJobs = new Queue<JobQueue.QueuedJob>();

		private List<JobQueue.QueuedJob> activeJobs = new List<JobQueue.QueuedJob>();

		private JobScheduler scheduler;

		public JobRunner ActiveScheduler { get; set; }

		public IJobChain Add(Func<JobHandle> scheduleJob)
		{
			JobQueue.QueuedJob job = new JobQueue.QueuedJob(this, scheduleJob);
			this.activeJobs.Add(job);
			this.pendingJobs.Enqueue(job);
			this.ScheduleQueuedJobs();
			// Only a job that is alone in the list starts at once; later ones wait until the jobs
			// ahead of them are removed.
			if (this.activeJobs.Count == 1)
			{
				job.Run();
			}
			return job;
		}

		public void Remove(IJobChain jobHandle)
		{
			jobHandle.Complete();
			int index = this.activeJobs.FindIndex((JobQueue.QueuedJob a) => a == jobHandle);
			// A job behind the head has not run yet, so it is just dropped; an index of -1 leaves
			// the list unchanged.
			if (index > 0)
			{
				this.activeJobs.RemoveAt(index);
			}
			if (index == 0)
			{
				this.activeJobs.RemoveAt(0);
				// Removing the running head hands control to the next job.
				if (this.activeJobs.Count > 0)
				{
					this.activeJobs[0].Run();
				}
			}
		}

		protected override void OnDestroy()
		{
			this.activeJobs.Clear();
			this.pendingJobs.Clear();
			base.OnDestroy();
		}

		public void ScheduleQueuedJobs()
		{
			while (this.pendingJobs.Count > 0)
			{
				this.pendingJobs.Dequeue().SetCallbacks(delegate()
				{
					this.activeJobs.RemoveAt(0);
					if (this.activeJobs.Count > 0)
					{
						this.activeJobs[0].Run();
					}
				}, delegate()
				{
					this.activeJobs.RemoveAt(0);
					if (this.activeJobs.Count > 0)
					{
						this.activeJobs[0].Run();
					}
				});
			}
		}

		private partial class QueuedJob : IJobChain
		{
			private Func<JobHandle> scheduleJob;

			private Action finishedCallback;

			private Action removedCallback;

			private IJobContinuation continuation;

			public Action Continuation { get; private set; }

			public Action Cleanup { get; private set; }

			public IJobChain ContinueWith(Action action)
			{
				// All four ContinueWith variants call Chain the same way.
				return this.Chain(action);
			}

			public IJobChain ContinueWithAll(Action action)
			{
				return this.Chain(action);
			}

			public IJobChain ContinueWithAny(Action action)
			{
				return this.Chain(action);
			}

			public IJobChain ContinueWithNext(Action action)
			{
				return this.Chain(action);
			}

			public void SetCallbacks(Action startNext, Action removeJob)
			{
				// Both callbacks are added with +=, so a second call adds to the earlier ones
				// rather than replacing them.
				this.Continuation += delegate()
				{
					removeJob();
				};
				this.Cleanup += delegate()
				{
					startNext();
				};
			}

			public void Run()
			{
				this.handle = this.scheduleJob();
				this.started = true;
				// Without an ActiveScheduler, the completion callback is never registered.
				this.queue.ActiveScheduler?.Add(this.handle).OnComplete(this.Complete);
			}
		}
	}
}
