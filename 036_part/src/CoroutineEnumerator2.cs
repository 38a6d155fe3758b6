using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Implements both IEnumerator and IDisposable, so it can be stepped like an enumerator and
/// disposed through a using block.
/// </summary>
internal sealed class CoroutineEnumerator2 : RoutineBase, ICoroutineHandle, IRoutine, IPromise2, IEnumerator, LoadStep, IDisposable
{
	private EaseType schedule;

	public CoroutineEnumerator2(IEnumerator<LoadStep> routine) : base(routine)
	{
	}

	private EaseType ActiveSchedule
	{
		get
		{
			return schedule;
		}
	}

	/// <summary>
	/// Write-only: the schedule can be set from outside but is read back only through the private
	/// ActiveSchedule.
	/// </summary>
	public EaseType Schedule
	{
		set
		{
			schedule = value;
		}
	}

	/// <summary>
	/// Ready to step unless the last step was a routine that has not finished yet.
	/// </summary>
	private bool CheckReady()
	{
		return !(routine.Current is IRoutine inner) || inner.IsFinished;
	}

	/// <summary>
	/// The routine's clock, in scaled seconds.
	/// </summary>
	private float CurrentTime
	{
		get
		{
			return Time.time;
		}
	}

	public bool IsFinished
	{
		get
		{
			return !IsPending;
		}
	}

	/// <summary>
	/// Steps the routine when it is ready; false once it has ended or was cancelled.
	/// </summary>
	public override bool MoveNext()
	{
		if (!IsRunning)
		{
			return false;
		}
		return !CheckReady() || Step();
	}

	public void Dispose()
	{
		Cancel(true);
	}
}
