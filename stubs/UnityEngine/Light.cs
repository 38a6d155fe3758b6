// Stand-in for UnityEngine.Light: no rendering; the game only keeps references to one.
namespace UnityEngine
{
	public class Light : Behaviour
	{
	}
}
