/*
 * Supplies Vector3 reads and unclamped linear blending; a t beyond 0 to 1 extrapolates along the
 * line.
 */
using UnityEngine;

internal class Vector3Interpolator : ValueTween<Vector3>
{
	protected override Vector3 ReadValue()
	{
		return Getter();
	}

	protected override Vector3 Interpolate(Vector3 from, Vector3 to, float t)
	{
		return Vector3.LerpUnclamped(from, to, t);
	}
}
