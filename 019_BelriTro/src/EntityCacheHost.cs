using System;
using Unity.Entities;

/// <summary>
/// Owns per-component caches and the entity map, so Dispose must release them.
/// </summary>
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

	public EntityBuffer<Entity> PendingEntities => null;

	public ComponentHandleCache PoseHandle => null;

	public ComponentHandleCache ScaleHandle => null;

	public ComponentHandleCache DeformableHandle => null;

	public ComponentHandleCache ParentHandle => null;

	public ComponentHandleCache UniformScaleHandle => null;

	private EntityManager EntityManager => default(EntityManager);

	public void InitReferences(ReferenceRegistry registry)
	{
	}

	public void Dispose()
	{
	}

	/// <summary>
	/// Dirty flags are cleared through the given command buffer system rather than directly.
	/// </summary>
	private void ClearDirty<T>(ref ComponentCache<T> cache, EntityCommandBufferSystem commandBufferSystem) where T : struct, IComponentData
	{
	}

	/// <summary>
	/// Only map key types implementing IComponentKeyed are accepted.
	/// </summary>
	private void ClearEvents<TC, TV>(ref ComponentMap<TC, TV> map) where TC : struct, IComponentKeyed
	{
	}
}
