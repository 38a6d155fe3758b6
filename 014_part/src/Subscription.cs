/*
 * Listens for changes to the component a config entity names, on that config's owner, and raises
 * Changed while active. Config is read from the world on each access, so Label and ComponentType
 * follow the current component data.
 */
using System;
using Unity.Entities;

public class Subscription : ExecutionContext, IDisposable
{
	public event Action Changed;

	/// <summary>
	/// Tracks, on the config entity's owner, the component its ComponentConfig names.
	/// </summary>
	public Subscription(World world, Entity configEntity)
	{
		this.world = world;
		this.entity = configEntity;
		// world and entity are set first because Config reads through them; entityRef must exist
		// before Subscribe uses it.
		this.entityRef = new EntityRef(world, Config.Owner);
		Subscribe(OnObserverChanged);
		this.isActive = true;
	}

	public string Label
	{
		get
		{
			return Config.Label;
		}
	}

	public bool IsActive
	{
		get
		{
			return isActive;
		}
	}

	public ComponentConfig Config
	{
		get
		{
			return world.GetComponent<ComponentConfig>(entity);
		}
	}

	public Type ComponentType
	{
		get
		{
			return Config.ComponentType;
		}
	}

	private void OnObserverChanged(Sender sender, EventKind kind, Observer previous, Observer current)
	{
		// Stays silent after Dispose or when the observer did not change.
		if (isActive && previous != current)
		{
			Changed?.Invoke();
		}
	}

	public void Subscribe(Listener listener)
	{
		world.AddListener(entityRef.Entity, ComponentType, listener);
	}

	/// <summary>
	/// Stops this subscription hearing of the component the observer records.
	/// </summary>
	public void Unsubscribe(Observer observer)
	{
		world.RemoveListener(observer.Entity, observer.ComponentType, OnObserverChanged);
	}

	public void Dispose()
	{
		// A second call does nothing, since the flag is already cleared.
		if (isActive)
		{
			isActive = false;
			world.RemoveListener(entityRef.Entity, ComponentType, OnObserverChanged);
		}
	}

	private readonly Entity entity;

	private readonly EntityRef entityRef;

	private readonly World world;

	private bool isActive;
}
