using System;
using System.Collections;

/// <summary>
/// Implements both IEnumerator and IDisposable, so it can be stepped like an enumerator and
/// disposed through a using block.
/// </summary>
internal sealed class CoroutineEnumerator2 : RoutineBase, CoroutineHandle, IRoutine, PromiseBase, IEnumerator, LoadStep, IDisposable
{
	private SchedulerKeys.EasingType schedule;

	private SchedulerKeys.EasingType ActiveSchedule
	{
		get
		{
			return default(SchedulerKeys.EasingType);
		}
	}

	/// <summary>
	/// Write-only: the schedule can be set from outside but is read back only through the private
	/// ActiveSchedule.
	/// </summary>
	public SchedulerKeys.EasingType Schedule
	{
		set
		{
		}
	}

	private bool CheckReady()
	{
		return default(bool);
	}

	private float CurrentTime
	{
		get
		{
			return default(float);
		}
	}

	public bool IsFinished
	{
		get
		{
			return default(bool);
		}
	}

	public void Dispose()
	{
	}
}
