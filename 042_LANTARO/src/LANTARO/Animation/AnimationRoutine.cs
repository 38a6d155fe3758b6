using System;
using System.Collections.Generic;
using System.Linq;

namespace LANTARO.Animation
{
	/// <summary>
	/// A running transition's handle: a step driven once a frame by the player loop over its
	/// duration, or several routines run together. Cancel stops it where it is.
	/// </summary>
	public class AnimationRoutine : ITaskHandle, ITweenTarget
	{
		private readonly AnimationRoutine[] parts;

		private readonly IDisposable binding;

		private float progress = 1f;

		private bool cancelled;

		/// <summary>
		/// Calls the step each frame with the part of the duration gone, up to exactly 1; with no
		/// duration, once and at once with 1.
		/// </summary>
		public AnimationRoutine(float duration, Action<float> step)
		{
			if (duration <= 0f)
			{
				step(1f);
				return;
			}
			progress = 0f;
			binding = MonoBehaviourBindings.BindTimed(null, duration, t =>
			{
				progress = t;
				step(t);
			}, default(EaseType));
		}

		/// <summary>
		/// Runs the given routines together: it ends when the last of them ends.
		/// </summary>
		public AnimationRoutine(IEnumerable<AnimationRoutine> routines)
		{
			parts = routines.Where(routine => routine != null).ToArray();
		}

		public float Progress => parts == null ? progress : parts.Select(part => part.Progress).DefaultIfEmpty(1f).Min();

		public bool IsRunning => parts == null ? !cancelled && progress < 1f : parts.Any(part => part.IsRunning);

		public bool IsCancelled()
		{
			return parts == null ? cancelled : parts.Any(part => part.IsCancelled());
		}

		public void Cancel()
		{
			if (parts != null)
			{
				foreach (AnimationRoutine part in parts)
				{
					part.Cancel();
				}
			}
			else if (IsRunning)
			{
				cancelled = true;
				binding.Dispose();
			}
		}
	}
}
