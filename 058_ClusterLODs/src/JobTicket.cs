/*
 * Chained job callbacks like JobDependencies, with an added error callback.
 */
using System;

public interface JobTicket
{
    JobTicket OnComplete(Action callback);

    JobTicket OnAbort(Action callback);

    JobTicket OnError(Action callback);

    JobTicket OnFinish(Action callback);
}
