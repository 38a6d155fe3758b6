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
				return default(float);
			}
		}

		public override void Reset()
		{
		}

		protected override AnimationRoutine Execute()
		{
			return null;
		}
	}
}
