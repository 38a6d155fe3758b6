/*
 * Chained callback setup for a job; in JobTracker each call replaces the earlier callback.
 */
using System;

public interface JobDependencies
{
    JobDependencies OnComplete(Action callback);

    JobDependencies OnAbort(Action callback);

    JobDependencies OnFinish(Action callback);
}
