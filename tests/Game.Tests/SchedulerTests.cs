/*
 * Tests the scheduling helpers on a MonoBehaviour host: delayed and repeating actions, per-frame
 * and timed update bindings, player-loop handlers, and a promise resolved on a worker. Each test
 * boots EngineHost and advances frames with Tick, so timing is counted in frames.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;
using static TestSupport;

public class SchedulerTests
{
	private class Host : MonoBehaviour
	{
	}

	private static Host Boot()
	{
		// The engine is booted before the GameObject is created, so that the component can be
		// added.
		EngineHost.Boot(typeof(Program).Assembly);
		return new GameObject("host").AddComponent<Host>();
	}

	[Fact]
	public void PlayDelayedRunsItsActionOnceAfterTheDelay()
	{
		Host host = Boot();
		int runs = 0;
		ICoroutineHandle handle = host.PlayDelayed(1f, () => runs++);

		// If each tick is 1/60 s, as the 30 calls in 0.5 s below indicate, 50 ticks is about 0.83
		// s (too early) and 80 ticks about 1.33 s, past the 1 s delay.
		Tick(50);
		Assert.Equal(0, runs);
		Tick(30);

		Assert.Equal(1, runs);
		Assert.False(handle.IsRunning);
	}

	[Fact]
	public void ARoutineStopsWhenCancelledOrWhenItsBehaviourIsDestroyed()
	{
		Host host = Boot();
		int cancelledRuns = 0;
		int orphanRuns = 0;
		// Cancelled before any tick, so the action never runs. The second routine stops because
		// its host object is destroyed.
		host.PlayRepeating(0.1f, () => cancelledRuns++).Cancel();
		host.PlayRepeating(0.1f, () => orphanRuns++);
		UnityEngine.Object.Destroy(host.gameObject);

		Tick(30);

		Assert.Equal(0, cancelledRuns);
		Assert.Equal(0, orphanRuns);
	}

	[Fact]
	public void BindUpdateCallsBackEachFrameUntilItsUnbinderIsDisposed()
	{
		Host host = Boot();
		int calls = 0;
		// Three ticks give three calls, and after Dispose the next three ticks add none.
		IDisposable unbinder = host.BindUpdate(() => calls++, EaseType.Linear);

		Tick(3);
		unbinder.Dispose();
		Tick(3);

		Assert.Equal(3, calls);
	}

	[Fact]
	public void BindTimedEndsAtOneAfterItsDuration()
	{
		Host host = Boot();
		float last = 0f;
		int calls = 0;
		// At 1/60 s per tick, 0.5 s lasts 30 ticks. The final call receives exactly 1, and the
		// binding makes no more calls afterwards.
		host.BindTimed(0.5f, t => { last = t; calls++; }, EaseType.Linear);

		Tick(60);

		Assert.Equal(1f, last);
		Assert.Equal(30, calls);
	}

	[Fact]
	public void AnUpdateLoopSystemRunsOncePerFrame()
	{
		Boot();
		int runs = 0;
		Action count = () => runs++;
		// Handlers in the Update phase run once per tick. It is removed after the count is taken.
		PlayerLoop.LoopSystem system = PlayerLoop.GetOrCreateSystem(PlayerLoop.LoopPhase.Update);
		system.UpdateHandler.Add(count);

		Tick(4);
		system.UpdateHandler.Remove(count);

		Assert.Equal(4, runs);
	}

	[Fact]
	public void APromiseResolvedOnAWorkerReachesTheMainThreadAtTheNextFrame()
	{
		Boot();
		var work = new GenericPromise<int>();
		int value = 0;
		int thread = 0;
		// Forget().Done registers the callback that later records both the value and the thread
		// that ran it.
		work.Forget().Done(v =>
		{
			value = v;
			thread = Environment.CurrentManagedThreadId;
		});
		// Resolving and joining on the worker does not yet run the callback, which is why value is
		// still 0.
		var worker = new Thread(() => work.Resolve(9));
		worker.Start();
		worker.Join();
		Assert.Equal(0, value);

		// The callback runs during this tick on the test's own thread.
		EngineHost.Tick();

		Assert.Equal(9, value);
		Assert.Equal(Environment.CurrentManagedThreadId, thread);
	}
}
