/*
 * A non-generic contract for a set that sorts targets into distance bands, tracks their membership
 * and reports band and visible-target counts.
 */
using UnityEngine;

public interface IDistanceBandSet2
{
	int BandCount
	{
		get;
	}

	int VisibleCount
	{
		get;
	}

	/// <summary>
	/// Maps a raw distance to a band without needing a tracked target.
	/// </summary>
	DistanceBand GetBandForDistance(float distance);

	void Attach(IDistanceBandTarget target, float radius, TransitionMode transitionMode = TransitionMode.Off);

	void AttachWithTransform(IDistanceBandTarget target, Transform anchor, float radius, TransitionMode transitionMode = TransitionMode.Off);

	/// <summary>
	/// The radius is optional, and null passes no new radius.
	/// </summary>
	void Reevaluate(IDistanceBandTarget target, float? radius = null);

	void Detach(IDistanceBandTarget target);

	DistanceBand GetBand(IDistanceBandTarget target);

	bool IsTracked(IDistanceBandTarget target);

	void SetTransition(IDistanceBandTarget target, TransitionMode mode);
}
