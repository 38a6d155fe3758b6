using System;
using System.Collections.Generic;

public static class Bindings
{
    /// <summary>
    /// Holds both promise-backed and plain-action work behind one interface so a single pass can
    /// drain them.
    /// </summary>
    private static readonly List<IPendingPromise> pendingHandles;

    static Bindings()
    {
    }

    /// <summary>
    /// Returns a Promise of the same type, so the call can sit at the end of a chain.
    /// </summary>
    public static Promise<T> Forget<T>(this Promise<T> promise)
    {
        return null;
    }

    public static void Forget(Action callback)
    {
    }

    private static Promise<T> WrapPromise<T>(Promise<T> promise)
    {
        return null;
    }

    private static void ReleaseHandle(IPendingPromise handle)
    {
    }

    private static void ProcessPending()
    {
    }

    private static void ClearPending()
    {
    }

    private static void FlushMainThread()
    {
    }

    /// <summary>
    /// Used to bridge promise 
    /// </summary>
    private abstract class ThreadPromise<TPromise, TMainThreadPromise> : IPendingPromise where TPromise : PromiseBase where TMainThreadPromise : TPromise
    {
        private readonly TPromise pendingPromise;

        protected readonly TMainThreadPromise mainThreadPromise;

        protected abstract void OnResolved(TPromise promise);

        public TPromise Promise
        {
            get
            {
                return default(TPromise);
            }
        }

        public bool IsCompleted
        {
            get
            {
                return false;
            }
        }

        public void Complete()
        {
        }
    }

    /// <summary>
    /// Wraps a plain Action so it joins the same pending list as promises.
    /// </summary>
    private class ActionPromise : IPendingPromise
    {
        private readonly Action callback;

        public bool IsCompleted
        {
            get
            {
                return false;
            }
        }

        public void Complete()
        {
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
