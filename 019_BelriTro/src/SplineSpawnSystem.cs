using Unity.Collections;
using Unity.Entities;

internal class SplineSpawnSystem : GameSystemBase, IReferenceInitializer
{
	public void InitReferences(ReferenceRegistry references)
	{
	}

	protected override void OnCreate()
	{
	}

	protected override void OnUpdate()
	{
	}

	/// <summary>
	/// Output arrays are only meaningful when this returns true; the caller owns them when filled.
	/// </summary>
	private bool TryGetQueryData<TComponentData>(EntityQuery query, out NativeArray<Entity> entities, out NativeArray<TComponentData> data) where TComponentData : struct, IComponentData
	{
		entities = default(NativeArray<Entity>);
		data = default(NativeArray<TComponentData>);
		return default(bool);
	}

	public ComponentValue GetSplineFor(Entity entity)
	{
		return null;
	}

	private EntityQuery pointQuery;

	private AccessRuleSet accessRules;
}
