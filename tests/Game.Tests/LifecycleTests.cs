/*
 * Checks thread and shutdown helpers. MainThreadUtility reports true only on the thread that
 * booted the host. SafeDestroyGameObject destroys on the next tick while running, but leaves the
 * object alone once the host is quitting.
 */
using System.Threading;
using BelriTro.Utils;
using UnityEngine;
using Xunit;

public class LifecycleTests
{
	[Fact]
	public void MainThreadIsTheOneThatStartedTheGame()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		bool onWorker = true;
		// onWorker starts true, so the assertion can only pass if the worker actually wrote false.
		var worker = new Thread(() => onWorker = MainThreadUtility.IsEnabled);
		worker.Start();
		worker.Join();

		Assert.True(MainThreadUtility.IsEnabled);
		Assert.False(onWorker);
	}

	[Fact]
	public void SafeDestroyDestroysWhilePlayingAndSkipsOnceQuitting()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		Assert.False(StartupHelper.IsQuitting);
		var doomed = new GameObject("doomed");
		ApplicationQuitBehavior.SafeDestroyGameObject(doomed);
		EngineHost.Tick();
		Assert.True(doomed == null);

		EngineHost.Quit();
		Assert.True(StartupHelper.IsQuitting);
		var kept = new GameObject("kept");
		ApplicationQuitBehavior.SafeDestroyGameObject(kept);
		EngineHost.Tick();
		Assert.False(kept == null);
	}
}
