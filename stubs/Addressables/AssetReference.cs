// Stand-in for UnityEngine.AddressableAssets.AssetReference (Addressables): a type the game's data
// names; no asset loading.
namespace UnityEngine.AddressableAssets
{
	public class AssetReference
	{
	}
}
