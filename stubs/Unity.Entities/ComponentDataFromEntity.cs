// Stand-in for Unity.Entities.ComponentDataFromEntity<T>: an entity's component by entity. The game
// also reads managed components (Transform) and enums this way: a class is read from the managed store.
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	/// <summary>
	/// Unity's version requires T to be an IComponentData struct; this stub takes any T and sends
	/// class types to the managed component store.
	/// </summary>
	public unsafe struct ComponentDataFromEntity<T>
	{
		private readonly EntityDataAccess* m_Access;
		private readonly int m_TypeIndex;
		private readonly bool m_IsReadOnly;

		internal ComponentDataFromEntity(EntityDataAccess* access, bool isReadOnly)
		{
			m_Access = access;
			m_TypeIndex = TypeManager.GetTypeIndex<T>();
			m_IsReadOnly = isReadOnly;
		}

		public bool HasComponent(Entity entity) => m_Access->EntityComponentStore->HasComponent(entity, m_TypeIndex);

		public T this[Entity entity]
		{
			get
			{
				if (!typeof(T).IsValueType)
				{
					return new EntityManager(m_Access).GetComponentObject<T>(entity);
				}
				LookupCache cache = default;
				return TypeManager.GetTypeInfo(m_TypeIndex).IsZeroSized ? default : UnsafeUtility.ReadArrayElement<T>(m_Access->EntityComponentStore->GetComponentDataWithTypeRO(entity, m_TypeIndex, ref cache), 0);
			}
			set
			{
				if (m_IsReadOnly)
				{
					throw new System.InvalidOperationException($"The ComponentDataFromEntity<{typeof(T).Name}> is read-only.");
				}
				if (!typeof(T).IsValueType)
				{
					new EntityManager(m_Access).SetComponentObject(entity, ComponentType.ReadWrite<T>(), value);
					return;
				}
				LookupCache cache = default;
				EntityComponentStore* store = m_Access->EntityComponentStore;
				UnsafeUtility.WriteArrayElement(store->GetComponentDataWithTypeRW(entity, m_TypeIndex, store->GlobalSystemVersion, ref cache), 0, value);
			}
		}
	}
}
