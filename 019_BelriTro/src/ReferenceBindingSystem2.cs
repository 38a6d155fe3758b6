/*
 * Creates an EntityMapBridge from the registry during InitReferences and keeps it; its per-frame
 * update does nothing.
 */
using Unity.Entities;

[Throttle]
internal class ReferenceBindingSystem2 : GameSystemBase, IReferenceInitializer
{
	public void InitReferences(ReferenceRegistry registry)
	{
		this.bridge = new EntityMapBridge(registry);
	}

	protected override void OnUpdate()
	{
	}

	private EntityMapBridge bridge;
}
