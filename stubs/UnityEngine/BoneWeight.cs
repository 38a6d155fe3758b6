// Stand-in for UnityEngine.BoneWeight: a vertex's skinning weights (type only; nothing skins).
namespace UnityEngine
{
	public struct BoneWeight
	{
	}
}
