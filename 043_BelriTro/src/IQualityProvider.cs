/*
 * Contract for a readable and settable current QualityLevel, a QualityChanged event carrying a
 * level, and ApplyQuality; implementers decide how setting, raising and applying relate.
 */
using System;

public interface IQualityProvider
{
	QualityLevel CurrentQuality
	{
		get;

		set;
	}

	event Action<QualityLevel> QualityChanged;

	void ApplyQuality();
}
