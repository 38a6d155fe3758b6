using BelriTro.Components;
using Unity.Collections;
using Unity.Entities;

internal class SplineSpawnSystem : GameSystemBase, IReferenceInitializer
{
	public void InitReferences(ReferenceRegistry references)
	{
		accessRules = references.GetService<AccessRuleSet>();
	}

	protected override void OnCreate()
	{
		pointQuery = GetEntityQuery(ComponentType.ReadOnly<SplinePointParentData>(), ComponentType.ReadOnly<SplinePointPositionData>());
	}

	/// <summary>
	/// Spawns the splines of new points: a spline entity gets its SplineMeshData and a
	/// LinkedEntityGroup (itself first, then its points in the order they came).
	/// </summary>
	protected override void OnUpdate()
	{
		if (!TryGetQueryData(pointQuery, out NativeArray<Entity> entities, out NativeArray<SplinePointParentData> parents))
		{
			return;
		}
		for (int i = 0; i < entities.Length; i++)
		{
			Entity spline = parents[i].spline;
			if (!EntityManager.Exists(spline))
			{
				continue;
			}
			if (!EntityManager.HasComponent<SplineMeshData>(spline))
			{
				EntityManager.AddComponentData(spline, default(SplineMeshData));
				EntityManager.AddBuffer<LinkedEntityGroup>(spline).Add(new LinkedEntityGroup { Value = spline });
			}
			DynamicBuffer<LinkedEntityGroup> group = EntityManager.GetBuffer<LinkedEntityGroup>(spline);
			bool linked = false;
			for (int j = 0; j < group.Length && !linked; j++)
			{
				linked = group[j].Value == entities[i];
			}
			if (!linked)
			{
				group.Add(new LinkedEntityGroup { Value = entities[i] });
			}
		}
		entities.Dispose();
		parents.Dispose();
	}

	/// <summary>
	/// Output arrays are only meaningful when this returns true; the caller owns them when filled.
	/// </summary>
	private bool TryGetQueryData<TComponentData>(EntityQuery query, out NativeArray<Entity> entities, out NativeArray<TComponentData> data) where TComponentData : struct, IComponentData
	{
		if (query.IsEmpty)
		{
			entities = default(NativeArray<Entity>);
			data = default(NativeArray<TComponentData>);
			return false;
		}
		entities = query.ToEntityArray(Allocator.TempJob);
		data = query.ToComponentDataArray<TComponentData>(Allocator.TempJob);
		return true;
	}

	/// <summary>
	/// The spline a point belongs to (its value an Entity), or an empty value for an entity that is
	/// no spline point.
	/// </summary>
	public ComponentValue GetSplineFor(Entity entity)
	{
		if (!EntityManager.HasComponent<SplinePointParentData>(entity))
		{
			return default(ComponentValue);
		}
		return new ComponentValue(EntityManager.GetComponentData<SplinePointParentData>(entity).spline);
	}

	private EntityQuery pointQuery;

	private AccessRuleSet accessRules;
}
