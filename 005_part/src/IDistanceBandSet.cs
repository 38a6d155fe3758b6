/*
 * A typed form of the band-set contract that limits tracked targets to reference types
 * implementing IDistanceBandTarget.
 */
using UnityEngine;

public interface IDistanceBandSet<T> : IDistanceBandSet2 where T : class, IDistanceBandTarget
{
	void Attach(T target, float radius, TransitionMode transitionMode = TransitionMode.Off);

	/// <summary>
	/// Like Attach, but also passes an anchor Transform with the target and radius.
	/// </summary>
	void AttachWithTransform(T target, Transform anchor, float radius, TransitionMode transitionMode = TransitionMode.Off);

	void Reevaluate(T target, float? radius = null);

	void Detach(T target);

	DistanceBand GetBand(T target);

	bool IsTracked(T target);

	void SetTransition(T target, TransitionMode mode);
}
