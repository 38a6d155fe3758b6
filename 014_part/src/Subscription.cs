using System;

/// <summary>
/// Tracks one component of one entity and raises Changed when its observer reports a change.
/// </summary>
public class Subscription : ExecutionContext, IDisposable
{
	public event Action Changed;

	public string Label
	{
		get
		{
			return null;
		}
	}

	public bool IsActive
	{
		get
		{
			return false;
		}
	}

	public ComponentConfig Config
	{
		get
		{
			return default(ComponentConfig);
		}
	}

	public Type ComponentType
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Receives the previous and current observer so a swap can be seen in a single call.
	/// </summary>
	private void OnObserverChanged(Sender sender, EventKind kind, Observer previous, Observer current)
	{
	}

	public void Subscribe(Listener listener)
	{
	}

	public void Unsubscribe(Observer observer)
	{
	}

	public void Dispose()
	{
	}

	private readonly Entity entity;

	private readonly EntityRef entityRef;

	private readonly World world;

	private bool isActive;
}
