using UnityEngine;

/// <summary>
/// Eases a float toward Target with the engine's SmoothDamp.
/// </summary>
public class SmoothedFloat : SmoothedValue<float>
{
	public override float Value => Current;

	/// <summary>
	/// No speed limit unless a Sample call gives one.
	/// </summary>
	public override float MaxSpeed => float.PositiveInfinity;

	public override bool HasReached(float value)
	{
		return System.Math.Abs(Target - value) < Epsilon;
	}

	protected override float SmoothDamp(float current, float target, ref float velocity, float smoothTime, float maxSpeed, float deltaTime)
	{
		return Mathf.SmoothDamp(current, target, ref velocity, smoothTime, maxSpeed, deltaTime);
	}
}
