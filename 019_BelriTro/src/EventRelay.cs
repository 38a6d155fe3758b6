/*
 * Relays five notifications to subscribers: each public method raises one event and does nothing
 * when no handler is attached. Each copies the delegate to a local before the null check, so a
 * handler removed between the check and the call cannot cause a null invocation.
 */
using System;

[SingleInstance]
[Registered]
internal class EventRelay : ComponentTypeCache
{
	public event Action Initialized;

	public event Action<CommandRecorder> ItemChanged;

	public event Action Finished;

	public event Action Refreshed;

	public event Action<CommandRecorder> ItemRemoved;

	/// <summary>
	/// Raises Initialized; likewise Flush raises Finished and Tick raises Refreshed.
	/// </summary>
	public void Reset()
	{
		Action action = this.Initialized;
		if (action != null)
		{
			action();
		}
	}

	public void Flush()
	{
		Action action = this.Finished;
		if (action != null)
		{
			action();
		}
	}

	public void Tick()
	{
		Action action = this.Refreshed;
		if (action != null)
		{
			action();
		}
	}

	public void HandleItem(CommandRecorder recorder)
	{
		Action<CommandRecorder> action = this.ItemChanged;
		if (action != null)
		{
			action(recorder);
		}
	}

	public void HandleItemRemoval(CommandRecorder recorder)
	{
		Action<CommandRecorder> action = this.ItemRemoved;
		if (action != null)
		{
			action(recorder);
		}
	}
}
