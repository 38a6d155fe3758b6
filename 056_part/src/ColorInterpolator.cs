/*
 * Supplies Color reads through Getter and unclamped linear blending to the generic value tween.
 */
using UnityEngine;

internal class ColorInterpolator : ValueTween<Color>
{
	protected override Color ReadValue()
	{
		return Getter();
	}

	protected override Color Interpolate(Color from, Color to, float t)
	{
		return Color.LerpUnclamped(from, to, t);
	}
}
