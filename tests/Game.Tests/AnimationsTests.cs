/*
 * Checks the tasks of Animations: a one-unit tween advanced by EngineHost.Tick is at half progress
 * and still current after 30 ticks and done after 60.
 */
using UnityEngine;
using Xunit;

public class AnimationsTests
{
	[Fact]
	public void ATweenIsHalfwayAtHalfItsDurationAndDoneAtItsEnd()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		ITaskHandle tween = Animations.StartTween(1f);

		for (int i = 0; i < 30; i++)
		{
			EngineHost.Tick();
		}
		Assert.Equal(0.5f, tween.Progress, 3);
		Assert.True(tween.IsRunning);
		Assert.Same(tween, Animations.CurrentTask);

		for (int i = 0; i < 30; i++)
		{
			EngineHost.Tick();
		}
		Assert.Equal(1f, tween.Progress);
		Assert.False(tween.IsRunning);
	}

	[Fact]
	public void AnAwaitedPromiseEndsAsDoneOrCancelled()
	{
		var rejected = new Promise();
		ITaskHandle failing = Animations.AwaitPromise(rejected);
		Assert.True(failing.IsRunning);
		// Rejecting the awaited promise ends its task as cancelled at once, with no tick needed.
		rejected.Reject("x");

		Assert.False(failing.IsRunning);
		Assert.True(failing.IsCancelled());
		Assert.Equal(1f, Animations.ReadyTask.Progress);
	}
}
