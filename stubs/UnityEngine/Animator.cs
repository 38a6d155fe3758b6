// Stand-in for UnityEngine.Animator: a component type the game references; no animation runs.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
	}
}
