// Stand-in for Unity.Entities.EntityManager: the main-thread API over a world's entity store.
using System;
using System.Linq;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	public unsafe struct EntityManager
	{
		internal EntityDataAccess* m_EntityDataAccess;

		internal EntityManager(EntityDataAccess* access)
		{
			m_EntityDataAccess = access;
		}

		internal EntityDataAccess* GetCheckedEntityDataAccess()
		{
			if (m_EntityDataAccess == null || m_EntityDataAccess->EntityComponentStore == null)
			{
				throw new ObjectDisposedException("EntityManager", "The world of this EntityManager has been disposed.");
			}
			return m_EntityDataAccess;
		}

		private EntityComponentStore* Store => GetCheckedEntityDataAccess()->EntityComponentStore;

		public uint GlobalSystemVersion => Store->GlobalSystemVersion;

		public Entity CreateEntity(params ComponentType[] types)
		{
			return Store->CreateEntity(Store->GetOrCreateArchetype(types.Select(t => t.TypeIndex)));
		}

		public bool Exists(Entity entity) => Store->Exists(entity);

		public ArchetypeChunk GetChunk(Entity entity) => new ArchetypeChunk(Store->GetChunk(entity, out _), default);

		public bool HasComponent(Entity entity, ComponentType type) => Store->HasComponent(entity, type.TypeIndex);

		public bool HasComponent<T>(Entity entity) => Store->HasComponent(entity, TypeManager.GetTypeIndex<T>());

		/// <summary>Moves the entity to its archetype plus (or minus) a type, keeping its shared values by type.</summary>
		private void ChangeTypes(Entity entity, int typeIndex, bool add, int sharedValue = 0)
		{
			Chunk* chunk = Store->GetChunk(entity, out _);
			Archetype* from = chunk->Archetype;
			var types = Enumerable.Range(0, from->TypesCount).Select(i => from->Types[i].TypeIndex).Where(t => add || t != typeIndex);
			Archetype* to = Store->GetOrCreateArchetype(add ? types.Append(typeIndex) : types);
			int* shared = stackalloc int[to->TypesCount];
			for (int i = 0; i < to->TypesCount; i++)
			{
				int column = from->IndexOf(to->Types[i].TypeIndex);
				shared[i] = to->Types[i].TypeIndex == typeIndex ? sharedValue : column >= 0 ? chunk->SharedComponentValueArray[column] : 0;
			}
			Store->Move(entity, to, shared);
		}

		public bool AddComponent(Entity entity, ComponentType componentType)
		{
			if (HasComponent(entity, componentType))
			{
				return false;
			}
			ChangeTypes(entity, componentType.TypeIndex, true);
			return true;
		}

		public void AddComponent(NativeArray<Entity> entities, ComponentType componentType)
		{
			foreach (Entity entity in entities)
			{
				AddComponent(entity, componentType);
			}
		}

		public void AddComponentData<T>(Entity entity, T componentData) where T : struct, IComponentData
		{
			AddComponent(entity, ComponentType.ReadWrite<T>());
			SetComponentData(entity, componentData);
		}

		public T GetComponentData<T>(Entity entity) where T : struct, IComponentData
		{
			// A tag (zero-sized) type gives default in this stub, unlike Unity, which throws an
			// ArgumentException when GetComponentData is called with a zero-sized component.
			if (TypeManager.GetTypeInfo<T>().IsZeroSized)
			{
				return default;
			}
			LookupCache cache = default;
			return UnsafeUtility.ReadArrayElement<T>(Store->GetComponentDataWithTypeRO(entity, TypeManager.GetTypeIndex<T>(), ref cache), 0);
		}

		public void SetComponentData<T>(Entity entity, T componentData) where T : struct, IComponentData
		{
			// Setting a tag (zero-sized) type does nothing in this stub, unlike Unity, which
			// throws an ArgumentException when SetComponentData is called with a zero-sized
			// component.
			if (TypeManager.GetTypeInfo<T>().IsZeroSized)
			{
				return;
			}
			LookupCache cache = default;
			UnsafeUtility.WriteArrayElement(Store->GetComponentDataWithTypeRW(entity, TypeManager.GetTypeIndex<T>(), Store->GlobalSystemVersion, ref cache), 0, componentData);
		}

		public DynamicBuffer<T> AddBuffer<T>(Entity entity) where T : struct, IBufferElementData
		{
			AddComponent(entity, ComponentType.ReadWrite<T>());
			return GetBuffer<T>(entity);
		}

		public DynamicBuffer<T> GetBuffer<T>(Entity entity) where T : struct, IBufferElementData
		{
			LookupCache cache = default;
			return new DynamicBuffer<T>((BufferHeader*)Store->GetComponentDataWithTypeRW(entity, TypeManager.GetTypeIndex<T>(), Store->GlobalSystemVersion, ref cache));
		}

		public void AddSharedComponentData<T>(Entity entity, T componentData) where T : struct, ISharedComponentData
		{
			if (HasComponent<T>(entity))
			{
				throw new ArgumentException($"{entity} already has {typeof(T).Name}.");
			}
			ChangeTypes(entity, TypeManager.GetTypeIndex<T>(), true, Store->SharedValueIndex(componentData));
		}

		public void SetSharedComponentData<T>(Entity entity, T componentData) where T : struct, ISharedComponentData
		{
			int typeIndex = TypeManager.GetTypeIndex<T>();
			Chunk* chunk = Store->GetChunk(entity, out _);
			int* shared = stackalloc int[chunk->Archetype->TypesCount];
			for (int i = 0; i < chunk->Archetype->TypesCount; i++)
			{
				shared[i] = chunk->Archetype->Types[i].TypeIndex == typeIndex ? Store->SharedValueIndex(componentData) : chunk->SharedComponentValueArray[i];
			}
			Store->Move(entity, chunk->Archetype, shared);
		}

		public T GetSharedComponentData<T>(Entity entity) where T : struct, ISharedComponentData
		{
			Chunk* chunk = Store->GetChunk(entity, out _);
			int column = chunk->Archetype->IndexOf(TypeManager.GetTypeIndex<T>());
			if (column < 0)
			{
				throw new ArgumentException($"{entity} has no {typeof(T).Name}.");
			}
			return (T)Store->GetSharedValue(chunk->SharedComponentValueArray[column], typeof(T));
		}

		internal void SetComponentObject(Entity entity, ComponentType componentType, object componentObject)
		{
			Chunk* chunk = Store->GetChunk(entity, out int index);
			Store->SetManagedObject(chunk, chunk->Archetype->IndexOf(componentType.TypeIndex), index, componentObject);
		}

		public T GetComponentObject<T>(Entity entity)
		{
			Chunk* chunk = Store->GetChunk(entity, out int index);
			int column = chunk->Archetype->IndexOf(TypeManager.GetTypeIndex<T>());
			if (column < 0)
			{
				throw new ArgumentException($"{entity} has no {typeof(T).Name}.");
			}
			return (T)Store->GetManagedObject(chunk, column, index);
		}

		public EntityQuery CreateEntityQuery(params ComponentType[] requiredComponents)
		{
			return CreateEntityQuery(new EntityQueryDesc { All = requiredComponents });
		}

		public EntityQuery CreateEntityQuery(EntityQueryDesc queryDesc)
		{
			return new EntityQuery(GetCheckedEntityDataAccess(), queryDesc);
		}

		public EntityTypeHandle GetEntityTypeHandle() => new EntityTypeHandle { m_TypeIndex = TypeManager.EntityTypeIndex };

		public ComponentTypeHandle<T> GetComponentTypeHandle<T>(bool isReadOnly)
		{
			return new ComponentTypeHandle<T> { m_TypeIndex = TypeManager.GetTypeIndex<T>(), m_GlobalSystemVersion = GlobalSystemVersion, m_IsReadOnly = isReadOnly };
		}

		public DynamicComponentTypeHandle GetDynamicComponentTypeHandle(ComponentType componentType)
		{
			return new DynamicComponentTypeHandle
			{
				m_TypeIndex = componentType.TypeIndex,
				m_GlobalSystemVersion = GlobalSystemVersion,
				m_IsReadOnly = componentType.AccessModeType == ComponentType.AccessMode.ReadOnly
			};
		}

		public ComponentDataFromEntity<T> GetComponentDataFromEntity<T>(bool isReadOnly = false)
		{
			return new ComponentDataFromEntity<T>(GetCheckedEntityDataAccess(), isReadOnly);
		}

		public BufferFromEntity<T> GetBufferFromEntity<T>(bool isReadOnly = false) where T : struct, IBufferElementData
		{
			// isReadOnly is ignored in this stub, unlike Unity, which passes it to the lookup so
			// that its safety checks catch writes through a read-only lookup.
			return new BufferFromEntity<T>(GetCheckedEntityDataAccess());
		}

		public bool RemoveComponent(Entity entity, ComponentType componentType)
		{
			if (!HasComponent(entity, componentType))
			{
				return false;
			}
			ChangeTypes(entity, componentType.TypeIndex, false);
			return true;
		}

		public bool RemoveComponent<T>(Entity entity) => RemoveComponent(entity, ComponentType.ReadWrite<T>());

		/// <summary>Adds a managed component (a class such as a Transform) holding the given object.</summary>
		public void AddComponentObject(Entity entity, object componentData)
		{
			var type = new ComponentType(componentData.GetType());
			AddComponent(entity, type);
			SetComponentObject(entity, type, componentData);
		}

		public void DestroyEntity(Entity entity)
		{
			Store->DestroyEntity(entity);
		}
	}
}
