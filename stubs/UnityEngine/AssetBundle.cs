// Stand-in for UnityEngine.AssetBundle: an asset bundle (no loading: a type the game passes around).
namespace UnityEngine
{
	public class AssetBundle : Object
	{
	}
}
