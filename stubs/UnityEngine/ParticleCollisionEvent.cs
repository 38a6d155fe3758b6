// Stand-in for UnityEngine.ParticleCollisionEvent: a particle's collision, which the stand-in never
// raises.
namespace UnityEngine
{
	public struct ParticleCollisionEvent
	{
	}
}
