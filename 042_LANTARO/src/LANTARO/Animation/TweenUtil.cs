using System;

namespace LANTARO.Animation
{
	/// <summary>
	/// Starts the game's value tweens (ValueTween) as running animation routines.
	/// </summary>
	public static class TweenUtil
	{
		/// <summary>
		/// Tweens a float from a start value to an end value over the duration, handing each step
		/// to the setter.
		/// </summary>
		public static AnimationRoutine DOModify(float from, float to, Action<float> setter, float duration)
		{
			return Play(new FloatInterpolator { Getter = () => from, Setter = setter, EndValue = to, Duration = duration });
		}

		/// <summary>
		/// Runs the tween from its start to its end, seeking it each frame.
		/// </summary>
		internal static AnimationRoutine Play<T>(ValueTween<T> tween)
		{
			return new AnimationRoutine(tween.Duration, t => tween.TrySeek(t * tween.Duration));
		}
	}
}
