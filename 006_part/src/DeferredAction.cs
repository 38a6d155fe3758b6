using System;

/// <summary>
/// Holds an action and a disposed flag; Dispose comes from IDisposable.
/// </summary>
public class DeferredAction : IDisposable
{
	/// <summary>
	/// Static instance that callers can use when there is no action to run.
	/// </summary>
	public static DeferredAction Empty {
		get
		{
			return null;
		}
	}

	public bool IsDisposed {
		get
		{
			return false;
		}
	}

	public void Run()
	{
	}

	public void Dispose()
	{
	}

	private bool disposed;

	private Action action;
}
