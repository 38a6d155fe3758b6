// Stand-in for UnityEngine.Texture: the base of textures; no pixels are kept.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
