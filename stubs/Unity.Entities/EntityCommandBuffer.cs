// Stand-in for Unity.Entities.EntityCommandBuffer: structural changes recorded (by jobs, too: copies
// share the recording) and applied to a world's EntityManager on Playback.
using System;
using System.Collections.Generic;
using Unity.Collections;

namespace Unity.Entities
{
	public struct EntityCommandBuffer : IDisposable
	{
		private List<Action<EntityManager>> m_Commands;

		public EntityCommandBuffer(Allocator allocator)
		{
			m_Commands = new List<Action<EntityManager>>();
		}

		public bool IsCreated => m_Commands != null;

		public void AddComponent(Entity e, ComponentType componentType)
		{
			m_Commands.Add(manager => manager.AddComponent(e, componentType));
		}

		public void Playback(EntityManager entityManager)
		{
			foreach (Action<EntityManager> command in m_Commands)
			{
				command(entityManager);
			}
			m_Commands.Clear();
		}

		public void Dispose()
		{
			m_Commands = null;
		}

		public void DestroyEntity(Entity e)
		{
			m_Commands.Add(manager => manager.DestroyEntity(e));
		}
	}
}
