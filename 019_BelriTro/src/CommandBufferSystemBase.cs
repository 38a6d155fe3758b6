using Unity.Entities;

/// <summary>
/// A system that hands out command buffers of the command buffer system its subclass picks.
/// </summary>
public abstract class CommandBufferSystemBase : GameSystemBase
{
	protected abstract EntityCommandBufferSystem GetCommandBufferSystem();

	public EntityCommandBuffer CreateCommandBuffer()
	{
		return GetCommandBufferSystem().CreateCommandBuffer();
	}

	protected override void OnUpdate()
	{
	}
}
