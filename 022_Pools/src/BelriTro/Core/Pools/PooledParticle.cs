using UnityEngine;

namespace BelriTro.Core.Pools;

/// <summary>
/// A particle effect taken from a pool; IParticleEvaluator rates its handles.
/// </summary>
public class PooledParticle : MonoBehaviour
{
	/// <summary>
	/// Stands for one effect played from the pool.
	/// </summary>
	public struct ParticleHandle
	{
	}
}
