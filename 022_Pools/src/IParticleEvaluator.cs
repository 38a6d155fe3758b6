/*
 * Contract that turns a pooled particle handle into an integer.
 */
using BelriTro.Core.Pools;

public interface IParticleEvaluator
{
	int Evaluate(PooledParticle.ParticleHandle particle);
}
