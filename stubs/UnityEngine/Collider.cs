// Stand-in for UnityEngine.Collider: a physics shape on a GameObject; no physics here.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
