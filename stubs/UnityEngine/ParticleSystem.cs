// Stand-in for UnityEngine.ParticleSystem: a component with no simulation.
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
	}
}
