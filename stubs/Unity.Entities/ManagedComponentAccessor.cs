// Stand-in for Unity.Entities.ManagedComponentAccessor<T>: a chunk's managed components (classes such
// as a Transform), by index in the chunk.
using Unity.Collections;

namespace Unity.Entities
{
	public struct ManagedComponentAccessor<T> where T : class
	{
		private readonly NativeArray<Entity> m_Entities;
		private readonly EntityManager m_Manager;

		internal ManagedComponentAccessor(NativeArray<Entity> entities, EntityManager manager)
		{
			m_Entities = entities;
			m_Manager = manager;
		}

		public int Length => m_Entities.Length;

		public T this[int index] => m_Manager.GetComponentObject<T>(m_Entities[index]);
	}
}
