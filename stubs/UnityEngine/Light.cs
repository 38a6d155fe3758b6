// Stand-in for UnityEngine.Light: a component with no lighting.
namespace UnityEngine
{
	public sealed class Light : Behaviour
	{

	}
}
