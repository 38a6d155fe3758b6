// Stand-in for UnityEngine.Collider: a component with no physics.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
