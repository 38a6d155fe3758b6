/*
 * Tests that SmoothedFloat and RotationSmoother reach their targets when sampled once per engine
 * tick with a factor of 0.2 and the frame's delta time.
 */
using UnityEngine;
using Xunit;

public class SpringsTests
{
	[Fact]
	public void SmoothedValueConvergesToItsTargetOverTickedFrames()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var value = new SmoothedFloat();
		value.SnapTo(0f);
		value.SetTarget(10f);
		// After 300 samples the value is asserted exactly equal to 10, not merely close.
		for (int i = 0; i < 300; i++)
		{
			EngineHost.Tick();
			value.Sample(0.2f, Time.deltaTime);
		}

		Assert.True(value.HasReached(value.Current));
		Assert.Equal(10f, value.Current);
	}

	[Fact]
	public void RotationSmootherConvergesToItsTargetOverTickedFrames()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var smoother = new RotationSmoother();
		var quarterTurn = new Quaternion(0f, 0.70710678f, 0f, 0.70710678f);
		smoother.SnapTo(new Quaternion(0f, 0f, 0f, 1f));
		smoother.SetTarget(quarterTurn);
		EngineHost.Tick();
		// The degrees covered by the first sample out of the 90-degree turn.
		float firstStep = 90f - Quaternion.Angle(smoother.Sample(0.2f, Time.deltaTime), quarterTurn);
		for (int i = 0; i < 300; i++)
		{
			EngineHost.Tick();
			smoother.Sample(0.2f, Time.deltaTime);
		}

		// The first step moves the rotation but covers no more than half the turn, and after 300
		// more frames the rotation is within Epsilon degrees of the target.
		Assert.InRange(firstStep, 0.01f, 45f);
		Assert.True(Quaternion.Angle(smoother.Current, quarterTurn) < RotationSmoother.Epsilon);
	}
}
