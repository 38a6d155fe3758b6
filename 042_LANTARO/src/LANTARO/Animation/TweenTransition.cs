/*
 * Base for tweened steps: it holds the duration, the ease and an instant flag that zeroes the
 * duration. New instances start with a one-second duration.
 */
using System;
using System.Runtime.CompilerServices;
using LANTARO;
using UnityEngine;

namespace LANTARO.Animation
{
	[Serializable]
	public abstract class TweenTransition : TransitionImplementation
	{
		[SerializeField]
		private bool isInstant;

		[SerializeField]
		private float duration;

		[SerializeField]
		private EaseType easeFunction;

		public bool IsInstant
		{
			get
			{
				return isInstant;
			}
			set
			{
				isInstant = value;
			}
		}

		/// <summary>
		/// The serialized duration, or 0 when the step is instant.
		/// </summary>
		protected float Duration
		{
			get
			{
				return isInstant ? 0f : duration;
			}
		}

		protected EaseType EaseFunction
		{
			get
			{
				return easeFunction;
			}
		}

		protected TweenTransition()
		{
			// Applies to freshly built instances, and serialized data loaded afterwards replaces
			// it.
			this.duration = 1f;
		}
	}
}
