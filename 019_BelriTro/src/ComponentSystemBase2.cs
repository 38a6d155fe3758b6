using Unity.Entities;

/// <summary>
/// An assembly's object-model entry, made by its world. When it starts running it starts the
/// world's object-model services (SystemUpdateContext) and hands them to OnStart; OnStop when it
/// stops. It updates in the initialization group, ahead of the systems it hands references to.
/// </summary>
[UpdateInGroup(typeof(InitializationSystemGroup))]
public abstract class ComponentSystemBase2 : Unity.Entities.SystemBase
{
	public SystemUpdateContext Context { get; private set; }

	public abstract void OnStart(SystemUpdateContext context);

	public abstract void OnStop();

	protected override void OnStartRunning()
	{
		Context = SystemUpdateContext.Start(World);
		OnStart(Context);
	}

	protected override void OnStopRunning()
	{
		OnStop();
		Context.Dispose();
		Context = null;
	}

	protected override void OnUpdate()
	{
	}
}
