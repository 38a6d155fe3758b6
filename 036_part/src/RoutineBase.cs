using System;
using System.Collections.Generic;

/// <summary>
/// A routine of LoadSteps: each MoveNext runs it to its next step, and it settles as a promise
/// when it ends (resolved) or is cancelled (rejected).
/// </summary>
internal abstract class RoutineBase : Promise
{
	protected readonly IEnumerator<LoadStep> routine;

	private RoutineState state = RoutineState.Running;

	protected RoutineBase(IEnumerator<LoadStep> routine)
	{
		this.routine = routine;
	}

	public event Action Completed;

	public bool IsRunning => state == RoutineState.Running;

	/// <summary>
	/// Runs the routine to its next step; false once it has ended, when it resolves.
	/// </summary>
	protected bool Step()
	{
		if (routine.MoveNext())
		{
			return true;
		}
		state = RoutineState.Inactive;
		Resolve();
		Completed?.Invoke();
		return false;
	}

	public bool Cancel(bool silent = false)
	{
		if (!IsRunning)
		{
			return false;
		}
		state = RoutineState.Cancelled;
		Reject("The routine was cancelled.");
		if (!silent)
		{
			Completed?.Invoke();
		}
		return true;
	}

	public bool CancelWithCallback(Action callback, bool silent = false)
	{
		if (!Cancel(silent))
		{
			return false;
		}
		callback();
		return true;
	}
}
