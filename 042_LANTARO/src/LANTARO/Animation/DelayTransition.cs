using System;
using LANTARO;
using UnityEngine;

namespace LANTARO.Animation
{
	/// <summary>
	/// Step that only waits, with its own duration and instant flag rather than deriving from the
	/// tween base.
	/// </summary>
	[Serializable]
	[TransitionMarker]
	public class DelayTransition : TransitionImplementation
	{
		[SerializeField]
		private bool isInstant;

		[SerializeField]
		private float duration;

		protected float Duration
		{
			get
			{
				return isInstant ? 0f : duration;
			}
		}

		/// <summary>
		/// A wait changes nothing, so there is nothing to put back.
		/// </summary>
		public override void Reset()
		{
		}

		protected override AnimationRoutine Execute()
		{
			return new AnimationRoutine(Duration, t => { });
		}
	}
}
