/*
 * Tests Program.Main. It runs startup, ticks the number of frames given as its argument and quits
 * with exit code 0. StartProbeSystem is created along with the game's systems and records what it
 * sees each frame in static fields, which the second test reads after Main returns.
 */
using System.Collections.Generic;
using System.Linq;
using Unity.Entities;
using UnityEngine;
using Xunit;

public class StartTests
{
	/// <summary>Auto-created with the game's systems; notes what it sees each frame.</summary>
	public class StartProbeSystem : Unity.Entities.SystemBase
	{
		/// <summary>
		/// Static, because the world creates the system instance and the test can only read results
		/// after Main has returned.
		/// </summary>
		public static readonly List<uint> DamageGroupVersions = new List<uint>();
		public static string[] SystemNames;
		public static bool Destroyed;

		protected override void OnCreate()
		{
			// Cleared on creation so an earlier run's versions do not mix into this one.
			DamageGroupVersions.Clear();
			Destroyed = false;
		}

		protected override void OnUpdate()
		{
			// Records DamageSystemGroup's LastSystemVersion on each update.
			DamageGroupVersions.Add(World.GetExistingSystem<DamageSystemGroup>().LastSystemVersion);
			SystemNames = World.Systems.Select(s => s.GetType().Name).ToArray();
		}

		protected override void OnDestroy()
		{
			Destroyed = true;
		}
	}

	[Fact]
	public void StartRunsTheHooksTicksAndQuits()
	{
		// "3" is the frame count, which matches Time.frameCount afterwards.
		int exitCode = Program.Main(new[] { "3" });

		Assert.Equal(0, exitCode);
		Assert.Equal(3, Time.frameCount);
		Assert.True(MainThreadUtility.IsEnabled);
		Assert.True(StartupHelper.IsQuitting);
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void StartCreatesTheGameSystemsAndUpdatesThemEveryFrame()
	{
		Program.Main(new[] { "3" });

		Assert.Contains("DamageSystemGroup", StartProbeSystem.SystemNames);
		Assert.DoesNotContain("InitGroup", StartProbeSystem.SystemNames);
		// Three distinct non-zero versions show the damage group updated in each of the three
		// frames. The destroyed flag and an empty World.All show that teardown ran.
		Assert.Equal(3, StartProbeSystem.DamageGroupVersions.Distinct().Count());
		Assert.True(StartProbeSystem.DamageGroupVersions.Min() > 0);
		Assert.True(StartProbeSystem.Destroyed);
		Assert.Empty(Unity.Entities.World.All);
	}
}
