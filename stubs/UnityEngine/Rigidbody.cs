// Stand-in for UnityEngine.Rigidbody: no physics; the game only keeps references to one.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
	}
}
