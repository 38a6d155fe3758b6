// Stand-in for UnityEngine.Bounds: an axis-aligned box; the game only passes it around so far.
namespace UnityEngine
{
	public struct Bounds
	{
	}
}
