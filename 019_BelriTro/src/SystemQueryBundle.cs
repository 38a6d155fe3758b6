/*
 * Creates two entity queries on a system's EntityManager, one for PoseInput and one for
 * TransformTrackingTag, and keeps each with its component type in trackedQueries so that
 * ReleaseQueries can dispose them. In a default instance, trackedQueries is null; ReleaseQueries
 * then iterates an empty array and does nothing.
 */
using Unity.Entities;
using Unity.Profiling;

internal readonly struct SystemQueryBundle
{
	private static readonly ProfilerMarker Marker;

	private readonly GameSystemBase system;

	private readonly (EntityQuery Query, ComponentType Type)[] trackedQueries;

	private readonly EntityQuery firstQuery;

	private readonly EntityQuery secondQuery;

	private readonly ComponentTypes firstTypes;

	private readonly ComponentTypes secondTypes;

	/// <summary>
	/// Tracks the system's slotted transforms (PoseInput) and its tracked ones (TransformTrackingTag).
	/// </summary>
	public SystemQueryBundle(GameSystemBase system)
	{
		this.system = system;
		firstTypes = new ComponentTypes(ComponentType.ReadOnly<PoseInput>());
		secondTypes = new ComponentTypes(ComponentType.ReadOnly<TransformTrackingTag>());
		firstQuery = system.EntityManager.CreateEntityQuery(firstTypes.GetComponentType(0));
		secondQuery = system.EntityManager.CreateEntityQuery(secondTypes.GetComponentType(0));
		// Pairs each query with the single component type it was built from.
		trackedQueries = new[] { (firstQuery, firstTypes.GetComponentType(0)), (secondQuery, secondTypes.GetComponentType(0)) };
	}

	public void ReleaseQueries()
	{
		foreach ((EntityQuery Query, ComponentType Type) tracked in trackedQueries ?? new (EntityQuery, ComponentType)[0])
		{
			tracked.Query.Dispose();
		}
	}

	static SystemQueryBundle()
	{
		Marker = new ProfilerMarker(nameof(SystemQueryBundle));
	}
}
