// Stand-in for UnityEngine.Sprite: an image asset; nothing is drawn.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
	}
}
