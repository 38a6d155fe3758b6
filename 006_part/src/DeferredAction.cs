using System;

/// <summary>
/// Holds an action and a disposed flag; Dispose comes from IDisposable.
/// </summary>
public class DeferredAction : IDisposable
{
	public DeferredAction(Action action)
	{
		this.action = action;
	}

	/// <summary>
	/// Static instance that callers can use when there is no action to run.
	/// </summary>
	public static DeferredAction Empty {
		get
		{
			return empty;
		}
	}

	public bool IsDisposed {
		get
		{
			return disposed;
		}
	}

	/// <summary>
	/// Runs the action once; a run after the first, or after Dispose, does nothing.
	/// </summary>
	public void Run()
	{
		if (disposed)
		{
			return;
		}
		Action toRun = action;
		Dispose();
		toRun?.Invoke();
	}

	public void Dispose()
	{
		disposed = true;
		action = null;
	}

	private static readonly DeferredAction empty = new DeferredAction(null);

	private bool disposed;

	private Action action;
}
