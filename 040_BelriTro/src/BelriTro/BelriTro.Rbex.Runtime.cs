/*
 * PhysicsManager stamps the frame of each fixed step and, in that same frame, fires the static
 * UpdateAfterFixedUpdateRan callback once, from whichever of Update or LateUpdate runs first.
 * Frames with no fixed step fire nothing. PhysicsSources exposes one static cursor reporting zero
 * position and velocity.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using BelriTro.Datastructures.Singletons.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace BelriTro
{
	public class PhysicsManager : SingletonMonoBehaviour<PhysicsManager>
	{
		/// <summary>
		/// Calls to this and the next method are removed at compile time unless UNITY_ASSERTIONS is
		/// defined.
		/// </summary>
		[Conditional("UNITY_ASSERTIONS")]
		public void AssertLateColliderPositionsAlreadyUpdated([Optional] string message, [Optional] UnityEngine.Object context)
		{
		}

		[Conditional("UNITY_ASSERTIONS")]
		public void AssertLateColliderPositionsNotYetUpdated([Optional] string message, [Optional] UnityEngine.Object context)
		{
		}

		protected void FixedUpdate()
		{
			// This stamp is how RunAfterFixedUpdate knows a fixed step occurred in the current
			// frame.
			lastFixedUpdateFrame = Time.frameCount;
		}

		protected void LateUpdate()
		{
			RunAfterFixedUpdate();
		}

		protected void Update()
		{
			RunAfterFixedUpdate();
		}

		/// <summary>
		/// Runs UpdateAfterFixedUpdateRan once in a frame that took a fixed step, at its first
		/// Update or LateUpdate.
		/// </summary>
		private void RunAfterFixedUpdate()
		{
			// If a fixed step ran in frame 10, Update sets the marker to 10 and fires, and
			// LateUpdate then skips.
			if (lastFixedUpdateFrame == Time.frameCount && lastLateColliderUpdateFrame != Time.frameCount)
			{
				lastLateColliderUpdateFrame = Time.frameCount;
				UpdateAfterFixedUpdateRan?.Invoke();
			}
		}

		public static PhysicsUpdateStep UpdateAfterFixedUpdateRan;

		private int lastFixedUpdateFrame;

		private int lastLateColliderUpdateFrame;
	}
}

public static class PhysicsSources
{
	public static IVectorCursor Current { get; }

	static PhysicsSources()
	{
		// Current has no setter, so this zero source stays for the program's lifetime.
		Current = new EmptyPhysicsSource();
	}

	private class EmptyPhysicsSource : IVectorCursor, IDisposable
	{
		public void Dispose()
		{
		}

		public Vector3 Position()
		{
			return Vector3.zero;
		}

		public Vector3 Velocity()
		{
			return Vector3.zero;
		}
	}
}
