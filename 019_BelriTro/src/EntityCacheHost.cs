/*
 * Holds an entity map keyed by LocalComponentKey, five component caches and a pending-entity
 * buffer for the World taken from the registry. InitReferences sets that world and creates the map
 * and caches, so it must run before any handle property is read. Dispose frees the map and caches
 * and empties the pending buffer. Every read of a handle property builds a new read-only
 * ComponentHandleCache over the world's EntityManager. ClearDirty and ClearEvents pass the call on
 * to the given cache or map.
 */
using System;
using Unity.Entities;

internal sealed class EntityCacheHost : IReferenceInitializer, IDisposable
{
	[Inject]
	private BatchState batchState;

	private ComponentMap<LocalComponentKey, Entity> entityMap;

	private ComponentCache<PoseComponent> poseCache;

	private ComponentCache<ScaleComponent> scaleCache;

	private ComponentCache<UniformScaleComponent> uniformScaleCache;

	private ComponentCache<DeformableScaleComponent> deformableScaleCache;

	private ComponentCache<ParentComponent> parentCache;

	private readonly EntityBuffer<Entity> pendingEntities = new EntityBuffer<Entity>();

	private Unity.Entities.World world;

	public EntityBuffer<Entity> PendingEntities => pendingEntities;

	public ComponentHandleCache PoseHandle => new ComponentHandleCache(EntityManager, ComponentType.ReadOnly<PoseComponent>());

	public ComponentHandleCache ScaleHandle => new ComponentHandleCache(EntityManager, ComponentType.ReadOnly<ScaleComponent>());

	public ComponentHandleCache DeformableHandle => new ComponentHandleCache(EntityManager, ComponentType.ReadOnly<DeformableScaleComponent>());

	public ComponentHandleCache ParentHandle => new ComponentHandleCache(EntityManager, ComponentType.ReadOnly<ParentComponent>());

	public ComponentHandleCache UniformScaleHandle => new ComponentHandleCache(EntityManager, ComponentType.ReadOnly<UniformScaleComponent>());

	/// <summary>
	/// Reading this while world is still null, before InitReferences, throws a
	/// NullReferenceException.
	/// </summary>
	private EntityManager EntityManager => world.EntityManager;

	public void InitReferences(ReferenceRegistry registry)
	{
		world = registry.GetService<Unity.Entities.World>();
		entityMap = ComponentMap<LocalComponentKey, Entity>.Create();
		poseCache = ComponentCache<PoseComponent>.Create();
		scaleCache = ComponentCache<ScaleComponent>.Create();
		uniformScaleCache = ComponentCache<UniformScaleComponent>.Create();
		deformableScaleCache = ComponentCache<DeformableScaleComponent>.Create();
		parentCache = ComponentCache<ParentComponent>.Create();
	}

	public void Dispose()
	{
		entityMap.Dispose();
		poseCache.Dispose();
		scaleCache.Dispose();
		uniformScaleCache.Dispose();
		deformableScaleCache.Dispose();
		parentCache.Dispose();
		// pendingEntities is created along with the host and is readonly, so it is cleared here
		// rather than replaced.
		pendingEntities.Clear();
	}

	private void ClearDirty<T>(ref ComponentCache<T> cache, EntityCommandBufferSystem commandBufferSystem) where T : struct, IComponentData
	{
		cache.ClearDirty();
	}

	private void ClearEvents<TC, TV>(ref ComponentMap<TC, TV> map) where TC : struct, IComponentKeyed
	{
		map.ClearEvents();
	}
}
