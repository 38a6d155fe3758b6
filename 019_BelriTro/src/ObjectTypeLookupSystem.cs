/*
 * Builds seven entity queries once InitReferences runs, exposes them as properties, and reports
 * chunk and entity counts for two of them. The queries cover entities with ObjectType, with
 * ObjectPrefabType, with both, with SceneSection, and with Disabled. LinkReferences then completes
 * any pending job dependency on the primary query. The query properties and counts rely on
 * InitReferences having run first. Dispose releases every query at most once, guarded by the
 * initialized flag. The lookup methods wrap an entity in an EntityHandle and return one of the two
 * values its GetObjectData fills.
 */
using System;
using BelriTro.Components;
using Unity.Entities;

[ObjectModelSystem]
[Registered]
internal sealed class ObjectTypeLookupSystem : EntityBridgeBase, IColliderRegistry, IReferenceInitializer, IComponentBuffer, IDisposable
{
	private EntityManager Manager
	{
		get
		{
			return this.World.EntityManager;
		}
	}

	public EntityQuery primaryQuery
	{
		get
		{
			return this.primary;
		}
	}

	public EntityQuery secondaryQuery
	{
		get
		{
			return this.secondary;
		}
	}

	public EntityQuery tertiaryQuery
	{
		get
		{
			return this.tertiary;
		}
	}

	public EntityQuery networkQuery
	{
		get
		{
			return this.network;
		}
	}

	public EntityQuery ownerQuery
	{
		get
		{
			return this.owner;
		}
	}

	public EntityQuery sceneQuery
	{
		get
		{
			return this.scene;
		}
	}

	public EntityQuery destroyQuery
	{
		get
		{
			return this.destroy;
		}
	}

	/// <summary>
	/// Counts primary's chunks while ignoring any filter set on the query; activeCount counts them
	/// with filtering applied, and spawnCount counts entities.
	/// </summary>
	public int prefabCount
	{
		get
		{
			return this.primary.CalculateChunkCountWithoutFiltering();
		}
	}

	public int spawnCount
	{
		get
		{
			return this.primary.CalculateEntityCount();
		}
	}

	public int activeCount
	{
		get
		{
			return this.primary.CalculateChunkCount();
		}
	}

	/// <summary>
	/// The same three measures, taken over tertiary, the ObjectPrefabType query.
	/// </summary>
	public int removedCount
	{
		get
		{
			return this.tertiary.CalculateChunkCountWithoutFiltering();
		}
	}

	public int changedCount
	{
		get
		{
			return this.tertiary.CalculateEntityCount();
		}
	}

	public int pendingCount
	{
		get
		{
			return this.tertiary.CalculateChunkCount();
		}
	}

	public void OnStart()
	{
		this.primary.CompleteDependency();
	}

	public void InitReferences(ReferenceRegistry registry)
	{
		EntityManager manager = this.Manager;
		// Primary requires ObjectType and also matches prefab entities; secondary reuses its
		// component list but also matches disabled entities.
		EntityQueryDesc entityQueryDesc = new EntityQueryDesc
		{
			All = new ComponentType[]
			{
				ComponentType.ReadOnly<ObjectType>()
			},
			Options = EntityQueryOptions.IncludePrefab
		};
		// Tertiary and network follow the same pattern as primary and secondary, but over
		// ObjectPrefabType.
		EntityQueryDesc value = this.CreateObjectQueryDesc();
		this.primary = manager.CreateEntityQuery(entityQueryDesc);
		this.secondary = manager.CreateEntityQuery(new EntityQueryDesc
		{
			All = entityQueryDesc.All,
			Options = EntityQueryOptions.IncludePrefab | EntityQueryOptions.IncludeDisabledEntities
		});
		this.tertiary = manager.CreateEntityQuery(value);
		this.network = manager.CreateEntityQuery(new EntityQueryDesc
		{
			All = value.All,
			Options = EntityQueryOptions.IncludePrefab | EntityQueryOptions.IncludeDisabledEntities
		});
		// These three use default options, so prefab entities are left out.
		this.owner = manager.CreateEntityQuery(new ComponentType[]
		{
			ComponentType.ReadOnly<ObjectType>(),
			ComponentType.ReadOnly<ObjectPrefabType>()
		});
		this.scene = manager.CreateEntityQuery(new ComponentType[]
		{
			ComponentType.ReadOnly<SceneSection>()
		});
		this.destroy = manager.CreateEntityQuery(new ComponentType[]
		{
			ComponentType.ReadOnly<Disabled>()
		});
		// Set only after all seven queries exist, so Dispose never touches queries that were not
		// created.
		this.initialized = true;
	}

	public void LinkReferences(ReferenceRegistry registry)
	{
		this.OnStart();
	}

	private EntityQueryDesc CreateObjectQueryDesc()
	{
		ComponentType[] all = new ComponentType[]
		{
			ComponentType.ReadOnly<ObjectPrefabType>()
		};
		return new EntityQueryDesc
		{
			All = all,
			Options = EntityQueryOptions.IncludePrefab
		};
	}

	public void Dispose()
	{
		if (!this.initialized)
		{
			return;
		}
		// Cleared before disposing, so a repeated Dispose call returns early instead of disposing
		// the queries twice.
		this.initialized = false;
		this.primary.Dispose();
		this.secondary.Dispose();
		this.tertiary.Dispose();
		this.network.Dispose();
		this.owner.Dispose();
		this.scene.Dispose();
		this.destroy.Dispose();
	}

	/// <summary>
	/// GetObjectData fills both the prefab type and the object type; only the object type is
	/// returned.
	/// </summary>
	public ObjectType GetObjectType(EntityHandle handle)
	{
		ObjectPrefabType prefabType;
		ObjectType result;
		handle.GetObjectData(out prefabType, out result);
		return result;
	}

	public ObjectType GetObjectType(Entity entity)
	{
		EntityHandle handle = new EntityHandle(this.World, entity);
		return this.GetObjectType(handle);
	}

	public ObjectPrefabType GetObjectPrefabType(Entity entity)
	{
		EntityHandle handle = new EntityHandle(this.World, entity);
		ObjectPrefabType result;
		ObjectType objectType;
		handle.GetObjectData(out result, out objectType);
		return result;
	}

	[Inject]
	private BatchState batchState;

	private EntityQuery primary;

	private EntityQuery secondary;

	private EntityQuery tertiary;

	private EntityQuery network;

	private EntityQuery owner;

	private EntityQuery scene;

	private EntityQuery destroy;

	private bool initialized;
}
