// Stand-in for UnityEngine.Collider: no physics; the game only keeps references to one.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
