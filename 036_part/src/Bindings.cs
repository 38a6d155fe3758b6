/*
 * Lets background code hand finished promises and plain callbacks back to the main thread. Each
 * call to Forget adds a handle to a shared, locked list. ProcessPending is registered on the
 * SchedulerUpdate loop system and polls that list once a frame, completing every handle whose work
 * has finished. When the application quits, finished handles are completed one last time and the
 * rest are dropped.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Bindings
{
    /// <summary>
    /// Shared between the calling threads and the main thread. Every read or change takes a lock on
    /// this list itself.
    /// </summary>
    private static readonly List<IPendingPromise> pendingHandles;

    static Bindings()
    {
        pendingHandles = new List<IPendingPromise>();
        // SchedulerUpdate maps to the engine's Update phase, so ProcessPending runs once per frame
        // there.
        PlayerLoop.GetOrCreateSystem(PlayerLoop.LoopPhase.SchedulerUpdate).UpdateHandler.Add(ProcessPending);
        Application.quitting += FlushMainThread;
    }

    /// <summary>
    /// Returns a promise that settles on the main thread rather than on whatever thread settles the
    /// given one.
    /// </summary>
    public static GenericPromise<T> Forget<T>(this GenericPromise<T> promise)
    {
        return WrapPromise(promise);
    }

    /// <summary>
    /// Runs the callback on the main thread at the next frame.
    /// </summary>
    public static void Forget(Action callback)
    {
        lock (pendingHandles)
        {
            // An ActionPromise always reports itself as completed, so the callback runs on the
            // next ProcessPending pass.
            pendingHandles.Add(new ActionPromise(callback));
        }
    }

    private static GenericPromise<T> WrapPromise<T>(GenericPromise<T> promise)
    {
        // The adapter keeps the caller's promise for polling and a new promise that it settles on
        // the main thread.
        var adapter = new BindingAdapter<T>(promise, new CompletionPromise<T>());
        lock (pendingHandles)
        {
            pendingHandles.Add(adapter);
        }
        return adapter.Promise;
    }

    private static void ReleaseHandle(IPendingPromise handle)
    {
        lock (pendingHandles)
        {
            // Removes only the first entry equal to the handle.
            pendingHandles.Remove(handle);
        }
    }

    /// <summary>
    /// Runs each frame on the main thread: completes each pending handle whose work has finished.
    /// </summary>
    private static void ProcessPending()
    {
        IPendingPromise[] handles;
        lock (pendingHandles)
        {
            // Takes a snapshot under the lock so that handles can be completed outside it. A
            // callback that calls Forget therefore adds to the list safely, and its new handle
            // waits for the next frame.
            handles = pendingHandles.FindAll(handle => handle.IsCompleted).ToArray();
        }
        foreach (IPendingPromise handle in handles)
        {
            // Released before completing, so a handle that throws is still removed and is never
            // run again.
            ReleaseHandle(handle);
            try
            {
                handle.Complete();
            }
            catch (Exception e)
            {
                // Logged rather than rethrown, so one failing handle does not stop the others in
                // this pass.
                Debug.LogException(e);
            }
        }
    }

    private static void ClearPending()
    {
        lock (pendingHandles)
        {
            pendingHandles.Clear();
        }
    }

    /// <summary>
    /// At quit: hands over the work that has finished and drops the rest.
    /// </summary>
    private static void FlushMainThread()
    {
        ProcessPending();
        // Handles still unfinished are removed here, and nothing shown settles their main-thread
        // promises afterwards.
        ClearPending();
    }

    /// <summary>
    /// Used to bridge promise 
    /// </summary>
    private abstract class ThreadPromise<TPromise, TMainThreadPromise> : IPendingPromise where TPromise : IPromise2 where TMainThreadPromise : TPromise
    {
        /// <summary>
        /// The promise being watched. Its IsPending state drives IsCompleted.
        /// </summary>
        private readonly TPromise pendingPromise;

        protected readonly TMainThreadPromise mainThreadPromise;

        protected ThreadPromise(TPromise pendingPromise, TMainThreadPromise mainThreadPromise)
        {
            this.pendingPromise = pendingPromise;
            this.mainThreadPromise = mainThreadPromise;
        }

        protected abstract void OnResolved(TPromise promise);

        /// <summary>
        /// The promise that settles on the main thread.
        /// </summary>
        public TPromise Promise
        {
            get
            {
                return mainThreadPromise;
            }
        }

        public bool IsCompleted
        {
            get
            {
                // True once the watched promise is no longer pending, whatever way it settled.
                return !pendingPromise.IsPending;
            }
        }

        public void Complete()
        {
            OnResolved(pendingPromise);
        }
    }

    private class ActionPromise : IPendingPromise
    {
        private readonly Action callback;

        public ActionPromise(Action callback)
        {
            this.callback = callback;
        }

        /// <summary>
        /// A plain action has nothing to wait for.
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                return true;
            }
        }

        public void Complete()
        {
            callback();
        }
    }

    private interface IPendingPromise
    {
        bool IsCompleted
        {
            get;
        }

        void Complete();
    }
}
