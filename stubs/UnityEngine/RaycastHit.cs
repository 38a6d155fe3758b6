// Stand-in for UnityEngine.RaycastHit: a type the game's signatures name; no physics queries run.
namespace UnityEngine
{
	public struct RaycastHit
	{
	}
}
