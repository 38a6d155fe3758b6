// Stand-in for UnityEngine.Mesh: an asset reference only; no geometry.
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
	}
}
