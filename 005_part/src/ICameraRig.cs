/*
 * Exposes a rig's camera, viewpoint, enabled and visible flags, and its current and previous
 * quality tiers.
 */
using UnityEngine;

public interface ICameraRig
{
	bool IsEnabled { get; }

	Camera ViewCamera { get; }

	QualityLevel CurrentTier
	{
		get;
		set;
	}

	bool IsVisible { get; }

	QualityLevel PreviousTier
	{
		get;
		set;
	}

	Transform Viewpoint { get; }
}
