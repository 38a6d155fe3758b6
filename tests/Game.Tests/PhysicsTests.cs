/*
 * Tests physics helpers on the engine host: PhysicsManager's after-fixed-update event, a binder
 * that swaps a Rigidbody's mass and drag and puts them back, a handler and a stabilizer acting on
 * a BodyRef, an interpolator that pauses under a key, and the digest helper. Tests that subscribe
 * to the static UpdateAfterFixedUpdateRan event unsubscribe in finally so handlers don't carry
 * into later tests.
 */
using System.Text;
using BelriTro;
using UnityEngine;
using Xunit;

public class PhysicsTests
{
	private static Rigidbody NewBody()
	{
		return new GameObject("Body").AddComponent<Rigidbody>();
	}

	/// <summary>
	/// Boots the host and adds a PhysicsManager on a new GameObject; the tests that depend on
	/// per-frame physics steps call this first.
	/// </summary>
	private static void StartPhysics()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		new GameObject("Physics").AddComponent<PhysicsManager>();
	}

	[Fact]
	public void StepAfterFixedUpdateRunsOnceInAFrameWithAFixedStep()
	{
		StartPhysics();
		int runs = 0;
		PhysicsUpdateStep count = () => runs++;
		PhysicsManager.UpdateAfterFixedUpdateRan += count;
		try
		{
			EngineHost.Tick();
			// At the normal time scale one tick gives exactly one run; with timeScale 0 the next
			// tick adds none.
			Assert.Equal(1, runs);
			Time.timeScale = 0f;
			EngineHost.Tick();
			Assert.Equal(1, runs);
		}
		finally
		{
			PhysicsManager.UpdateAfterFixedUpdateRan -= count;
			// timeScale is global, so the finally sets it back to 1 even when an assertion fails.
			Time.timeScale = 1f;
		}
	}

	[Fact]
	public void CurrentPhysicsSourceAnswersZeros()
	{
		Assert.Equal(Vector3.zero, PhysicsSources.Current.Position());
		Assert.Equal(Vector3.zero, PhysicsSources.Current.Velocity());
	}

	[Fact]
	public void BoundBodyTakesTheBindersValuesAndGetsItsOwnBack()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		Rigidbody body = NewBody();
		body.mass = 3f;
		body.drag = 0.5f;
		var binder = new RigidbodyDataBinder { Mass = 1.5f, Drag = 2f };

		// ApplyBody writes the binder's mass 1.5 and drag 2, and ReleaseBody restores the body's
		// own 3 and 0.5.
		binder.ApplyBody(body);
		Assert.Equal((1.5f, 2f), (body.mass, body.drag));
		binder.ReleaseBody(body);
		Assert.Equal((3f, 0.5f), (body.mass, body.drag));
	}

	[Fact]
	public void MotionHandlerDetachesOnlyTheAttachedBody()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		var shared = new BodyRef();
		var handler = new MotionHandler(shared);
		Rigidbody body = NewBody();

		handler.Attach(body);
		// Detaching a body that was never attached is ignored: the handler stays attached and the
		// shared BodyRef still holds the first body.
		handler.Detach(NewBody());
		Assert.True(handler.IsAttached);
		Assert.Same(body, shared.Body);
		handler.Detach(body);
		Assert.False(handler.IsAttached);
		Assert.Null(shared.Body);
	}

	[Fact]
	public void StabilizerReportsStillAfterItsStillFramesAndMovingAfterAPush()
	{
		StartPhysics();
		Rigidbody body = NewBody();
		var stabilizer = new RigidbodyStabilizer(new BodyRef { Body = body });
		int pushes = 0;
		stabilizer.Interacted += _ => pushes++;
		stabilizer.Start();
		try
		{
			// Nine ticks are not enough to report still; the tenth makes IsPressed true with the
			// body asleep.
			for (int i = 0; i < 9; i++)
			{
				EngineHost.Tick();
			}
			Assert.False(stabilizer.IsPressed());
			EngineHost.Tick();
			Assert.True(stabilizer.IsPressed());
			Assert.True(body.IsSleeping());

			// A velocity set from outside counts as a push: after the next tick the stabilizer
			// reports moving and Interacted has fired once.
			body.velocity = new Vector3(0f, 1f, 0f);
			EngineHost.Tick();
			Assert.False(stabilizer.IsPressed());
			Assert.Equal(1, pushes);
		}
		finally
		{
			stabilizer.Stop();
		}
	}

	[Fact]
	public void InterpolatorPausesAndResumesUnderItsKey()
	{
		StartPhysics();
		Rigidbody body = NewBody();
		var settings = new InterpolationSettings();
		var interpolator = new PausableInterpolator(new BodyRef { Body = body }, settings);
		object delivered = null;
		interpolator.Bus.Subscribe(m => delivered = m);
		interpolator.Setup();
		try
		{
			// With the body kinematic, one tick delivers the published message to the bus
			// subscriber, records a pause under INTERP_PAUSE and sets interpolation to None.
			body.isKinematic = true;
			interpolator.Publish("grabbed");
			EngineHost.Tick();
			Assert.Equal("grabbed", delivered);
			Assert.True(settings.IsPausedBy("INTERP_PAUSE"));
			Assert.Equal(RigidbodyInterpolation.None, body.interpolation);

			// Clearing isKinematic and ticking lifts the pause and sets interpolation back to
			// Interpolate.
			body.isKinematic = false;
			EngineHost.Tick();
			Assert.False(settings.IsPausedBy("INTERP_PAUSE"));
			Assert.Equal(RigidbodyInterpolation.Interpolate, body.interpolation);
		}
		finally
		{
			// The finally removes Flush from the static event, which Setup is expected to have
			// subscribed.
			PhysicsManager.UpdateAfterFixedUpdateRan -= interpolator.Flush;
		}
	}

	[Fact]
	public void DigestIsHmacSha256OfDataUnderKey()
	{
		byte[] key = Encoding.ASCII.GetBytes("Jefe");
		byte[] data = Encoding.ASCII.GetBytes("what do ya want for nothing?");

		// The expected value is a fixed lowercase hex digest, with data passed before key.
		Assert.Equal("5bdcc146bf60754e6a042426089575c75a003f089d2739839dec58b964ec3843", DigestHelper.ComputeDigest(data, key));
	}
}
