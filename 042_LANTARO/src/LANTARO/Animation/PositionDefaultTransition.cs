/*
 * Moves the element in local space back to the position the base class cached, over Duration.
 */
using System;
using System.Runtime.CompilerServices;
using LANTARO;

namespace LANTARO.Animation
{
	[Serializable]
	[TransitionMarker]
	public class PositionDefaultTransition : PositionTransition
	{
		protected override AnimationRoutine Execute()
		{
			return transform.DOLocalMove(CachedPosition, Duration);
		}
	}
}
