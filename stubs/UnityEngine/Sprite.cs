// Stand-in for UnityEngine.Sprite: a sprite asset (no rendering).
namespace UnityEngine
{
	public class Sprite : Object
	{

	}
}
