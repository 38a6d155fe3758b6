/*
 * Supplies Quaternion reads and unclamped spherical blending, which keeps the turning speed even
 * along the rotation arc.
 */
using UnityEngine;

internal class QuaternionInterpolator : ValueTween<Quaternion>
{
	protected override Quaternion ReadValue()
	{
		return Getter();
	}

	protected override Quaternion Interpolate(Quaternion from, Quaternion to, float t)
	{
		return Quaternion.SlerpUnclamped(from, to, t);
	}
}
