/*
 * Fades opacity from its current value to the serialized one over Duration, writing each step
 * through the inherited Setter.
 */
using System;
using System.Runtime.CompilerServices;
using LANTARO;
using UnityEngine;

namespace LANTARO.Animation
{
	[Serializable]
	[TransitionMarker]
	public class OpacityAbsoluteTransition : OpacityTransition
	{
		[SerializeField]
		private float opacity;

		protected override AnimationRoutine Execute()
		{
			return TweenUtil.DOModify(CurrentOpacity, opacity, Setter, Duration);
		}
	}
}
