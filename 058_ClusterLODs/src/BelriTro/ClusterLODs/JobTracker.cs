using System;
using System.Collections.Generic;
using BelriTro.ClusterLODs;
using Unity.Jobs;
using UnityEngine;

namespace BelriTro.ClusterLODs
{
    /// <summary>
    /// Per-scene singleton that keeps Unity job handles and runs their completion, abort and finish
    /// callbacks on the main thread.
    /// </summary>
    public class JobTracker : SingletonMonoBehaviour<JobTracker>
    {
        private List<JobTracker.TrackedJob> trackedJobs;

        private void Start()
        {
        }

        /// <summary>
        /// Wraps the handle so callers can chain callbacks through the returned JobDependencies.
        /// </summary>
        public JobDependencies Add(JobHandle handle)
        {
            return null;
        }

        public void Remove(JobDependencies job)
        {
        }

        protected override void OnDestroy()
        {
        }

        /// <summary>
        /// Meant to be polled from the main thread, since callbacks may touch Unity objects that
        /// only the main thread can access.
        /// </summary>
        public void FinalizeCompletedJobs()
        {
        }

        /// <summary>
        /// Holds one callback per kind, so each later OnComplete, OnAbort or OnFinish call replaces
        /// the earlier one.
        /// </summary>
        private class TrackedJob : JobDependencies
        {
            public JobDependencies OnComplete(Action callback)
            {
                return null;
            }

            public JobDependencies OnAbort(Action callback)
            {
                return null;
            }

            public JobDependencies OnFinish(Action callback)
            {
                return null;
            }

            public bool IsCompleted
            {
                get
                {
                    return false;
                }
            }

            public void Run()
            {
            }

            public void Cancel()
            {
            }

            private JobHandle handle;

            private Action onComplete;

            private Action onAbort;

            private Action onFinish;
        }
    }
}
