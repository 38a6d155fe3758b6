/// <summary>
/// Throttled, so updates may be skipped on some frames.
/// </summary>
[Throttle]
internal class SplineUpdateSystem : GameSystemBase, IReferenceInitializer
{
	public void InitReferences(ReferenceRegistry references)
	{
	}

	protected override void OnUpdate()
	{
	}

	private ArchetypeBuffer archetypes;

	private EntityMapBridge entityMap;
}
