// Stand-in for Unity.Entities.EndSimulationEntityCommandBufferSystem: plays back in the simulation group.
namespace Unity.Entities
{
	public class EndSimulationEntityCommandBufferSystem : EntityCommandBufferSystem
	{
	}
}
