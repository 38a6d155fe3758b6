// Stand-in for Unity.Entities.EntityCommandBufferSystem: hands out command buffers and plays them
// back, in the order made, on its next update.
using System.Collections.Generic;
using Unity.Collections;

namespace Unity.Entities
{
	public abstract class EntityCommandBufferSystem : SystemBase
	{
		private readonly List<EntityCommandBuffer> pending = new List<EntityCommandBuffer>();

		public EntityCommandBuffer CreateCommandBuffer()
		{
			var buffer = new EntityCommandBuffer(Allocator.TempJob);
			pending.Add(buffer);
			return buffer;
		}

		protected override void OnUpdate()
		{
			EntityCommandBuffer[] buffers = pending.ToArray();
			pending.Clear();
			foreach (EntityCommandBuffer buffer in buffers)
			{
				buffer.Playback(EntityManager);
				buffer.Dispose();
			}
		}
	}
}
