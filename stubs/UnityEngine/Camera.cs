// Stand-in for UnityEngine.Camera: a component with no rendering.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}
}
