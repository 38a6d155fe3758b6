// Stand-in for Unity.Entities.BufferFromEntity<T>: an entity's buffer by entity.
namespace Unity.Entities
{
	public unsafe struct BufferFromEntity<T> where T : struct, IBufferElementData
	{
		private readonly EntityDataAccess* m_Access;

		internal BufferFromEntity(EntityDataAccess* access)
		{
			m_Access = access;
		}

		public bool HasComponent(Entity entity) => m_Access->EntityComponentStore->HasComponent(entity, TypeManager.GetTypeIndex<T>());

		public DynamicBuffer<T> this[Entity entity] => new EntityManager(m_Access).GetBuffer<T>(entity);
	}
}
