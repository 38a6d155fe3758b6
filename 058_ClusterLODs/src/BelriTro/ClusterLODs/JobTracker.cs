using System;
using System.Collections;
using System.Collections.Generic;
using BelriTro.ClusterLODs;
using BelriTro.Datastructures.Singletons.Runtime;
using Unity.Jobs;
using UnityEngine;

namespace BelriTro.ClusterLODs
{
    /// <summary>
    /// Per-scene singleton that keeps Unity job handles and runs their completion, abort and finish
    /// callbacks on the main thread.
    /// </summary>
    public class JobTracker : SingletonMonoBehaviour<JobTracker>, JobRunner
    {
        private List<JobTracker.TrackedJob> trackedJobs;

        protected override void Awake()
        {
            base.Awake();
            trackedJobs = new List<JobTracker.TrackedJob>();
        }

        /// <summary>
        /// Polls the jobs once a frame from then on.
        /// </summary>
        private void Start()
        {
            StartCoroutine(FinalizeEachFrame());
        }

        private IEnumerator FinalizeEachFrame()
        {
            while (true)
            {
                yield return null;
                FinalizeCompletedJobs();
            }
        }

        /// <summary>
        /// Wraps the handle so callers can chain callbacks through the returned JobDependencies.
        /// </summary>
        public JobDependencies Add(JobHandle handle)
        {
            JobTracker.TrackedJob job = new JobTracker.TrackedJob(handle);
            trackedJobs.Add(job);
            return job;
        }

        /// <summary>
        /// A job still tracked is cancelled: its abort and finish callbacks run.
        /// </summary>
        public void Remove(JobDependencies job)
        {
            if (job is JobTracker.TrackedJob tracked && trackedJobs.Remove(tracked))
            {
                tracked.Cancel();
            }
        }

        protected override void OnDestroy()
        {
            List<JobTracker.TrackedJob> remaining = new List<JobTracker.TrackedJob>(trackedJobs);
            trackedJobs.Clear();
            foreach (JobTracker.TrackedJob job in remaining)
            {
                job.Cancel();
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Meant to be polled from the main thread, since callbacks may touch Unity objects that
        /// only the main thread can access.
        /// Each completed job leaves the list before its callbacks run, so they run once.
        /// </summary>
        public void FinalizeCompletedJobs()
        {
            int i = 0;
            while (i < trackedJobs.Count)
            {
                JobTracker.TrackedJob job = trackedJobs[i];
                if (!job.IsCompleted)
                {
                    i++;
                    continue;
                }
                trackedJobs.RemoveAt(i);
                job.Run();
            }
        }

        /// <summary>
        /// Holds one callback per kind, so each later OnComplete, OnAbort or OnFinish call replaces
        /// the earlier one.
        /// </summary>
        private class TrackedJob : JobDependencies
        {
            public TrackedJob(JobHandle handle)
            {
                this.handle = handle;
            }

            public JobDependencies OnComplete(Action callback)
            {
                onComplete = callback;
                return this;
            }

            public JobDependencies OnAbort(Action callback)
            {
                onAbort = callback;
                return this;
            }

            public JobDependencies OnFinish(Action callback)
            {
                onFinish = callback;
                return this;
            }

            public bool IsCompleted
            {
                get
                {
                    return handle.IsCompleted;
                }
            }

            public void Run()
            {
                handle.Complete();
                onComplete?.Invoke();
                onFinish?.Invoke();
            }

            /// <summary>
            /// A job can't be stopped: it is waited for, and reported as aborted.
            /// </summary>
            public void Cancel()
            {
                handle.Complete();
                onAbort?.Invoke();
                onFinish?.Invoke();
            }

            private JobHandle handle;

            private Action onComplete;

            private Action onAbort;

            private Action onFinish;
        }
    }
}
