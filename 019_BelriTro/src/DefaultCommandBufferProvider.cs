/*
 * Supplies EndSimulationEntityCommandBufferSystem, created on demand in the world, as the base
 * class's command buffer system.
 */
using Unity.Entities;

public class DefaultCommandBufferProvider : CommandBufferSystemBase
{
	protected override EntityCommandBufferSystem GetCommandBufferSystem()
	{
		return World.GetOrCreateSystem<EndSimulationEntityCommandBufferSystem>();
	}
}
