/*
 * Routine handle offering a completion event, a running flag and cancellation calls.
 */
using System;

public interface ICoroutineHandle
{
	event Action Completed;

	bool IsRunning
	{
		get;
	}

	bool Cancel(bool silent = false);

	bool CancelWithCallback(Action callback, bool silent = false);
}
