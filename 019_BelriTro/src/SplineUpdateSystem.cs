/// <summary>
/// Throttled, so updates may be skipped on some frames.
/// </summary>
[Throttle]
internal class SplineUpdateSystem : GameSystemBase, IReferenceInitializer
{
	public void InitReferences(ReferenceRegistry references)
	{
		archetypes = references.GetService<ArchetypeBuffer>();
		entityMap = new EntityMapBridge(references);
	}

	protected override void OnCreate()
	{
		pointQuery = GetEntityQuery(Unity.Entities.ComponentType.ReadOnly<BelriTro.Components.SplinePointPositionData>());
	}

	/// <summary>
	/// Updates the splines' entities (SplineEntitySystem, which only this system makes and
	/// updates), then binds the points to their colliders.
	/// </summary>
	protected override void OnUpdate()
	{
		World.GetOrCreateSystem<SplineEntitySystem>().Update();
		entityMap?.BindPoints(pointQuery);
	}

	private Unity.Entities.EntityQuery pointQuery;

	private ArchetypeBuffer archetypes;

	private EntityMapBridge entityMap;
}
