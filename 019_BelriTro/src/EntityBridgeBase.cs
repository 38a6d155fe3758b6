/// <summary>
/// A service bound to an ECS world: it takes the World its registry holds in the InitInternal
/// phase, ahead of InitReferences.
/// </summary>
public abstract class EntityBridgeBase : IInitializable
{
	public Unity.Entities.World World { get; private set; }

	public InitPhase Phase => InitPhase.InitInternal;

	public void Initialize(IServiceDescriptor context)
	{
		World = (Unity.Entities.World)context.Resolve(typeof(Unity.Entities.World));
	}
}
