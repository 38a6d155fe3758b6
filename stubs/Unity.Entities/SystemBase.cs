// Stand-in for Unity.Entities.SystemBase: a system the game writes, with its OnUpdate.
namespace Unity.Entities
{
	public abstract class SystemBase : ComponentSystemBase
	{
	}
}
