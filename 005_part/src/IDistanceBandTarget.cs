/*
 * A callback contract for objects told when their distance band or visibility changes.
 */
using UnityEngine;

public interface IDistanceBandTarget
{
	Transform Anchor
	{
		get;
	}

	/// <summary>
	/// Gets both the old and the new band, so the change can be compared.
	/// </summary>
	void OnChangedDistanceBand(DistanceBand previousBand, DistanceBand currentBand);

	void OnChangedVisibility(bool isVisible);
}
