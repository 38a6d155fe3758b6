using Unity.Entities;

/// <summary>
/// An assembly's object-model entry, made by its world. When it first starts running it starts the
/// world's object-model services (SystemUpdateContext) and hands them to OnStart; OnStop when it
/// stops. The services are disposed when the world destroys it, after every system has stopped, so
/// the systems it hands references to still have them when they stop. It updates in the
/// initialization group, ahead of those systems.
/// </summary>
[UpdateInGroup(typeof(InitializationSystemGroup))]
public abstract class ComponentSystemBase2 : Unity.Entities.SystemBase
{
	public SystemUpdateContext Context { get; private set; }

	public abstract void OnStart(SystemUpdateContext context);

	public abstract void OnStop();

	protected override void OnStartRunning()
	{
		Context = Context ?? SystemUpdateContext.Start(World);
		OnStart(Context);
	}

	protected override void OnStopRunning()
	{
		OnStop();
	}

	protected override void OnDestroy()
	{
		Context?.Dispose();
		Context = null;
	}

	protected override void OnUpdate()
	{
	}
}
