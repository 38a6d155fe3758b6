/*
 * Supplies float reads and unclamped linear blending; a t below 0 or above 1 extrapolates past the
 * endpoints.
 */
using UnityEngine;

internal class FloatInterpolator : ValueTween<float>
{
	protected override float ReadValue()
	{
		return Getter();
	}

	protected override float Interpolate(float from, float to, float t)
	{
		return Mathf.LerpUnclamped(from, to, t);
	}
}
