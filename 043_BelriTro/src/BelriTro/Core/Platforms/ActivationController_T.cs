using System;
using UnityEngine;

namespace BelriTro.Core.Platforms
{
	public abstract partial class ActivationController<T> : ActivationController, IActivationSetter<T>, IActivatable<T> where T : IConvertible
	{
		/// <summary>
		/// Subclasses decide whether the current setting value permits activation.
		/// </summary>
		protected abstract bool ComputeActivation(T value);

		protected abstract void ApplyActivation(bool active);

		protected ActivationController()
		{
		}

		/// <summary>
		/// Stays null until activation is first applied, so the first call is never skipped as
		/// unchanged.
		/// </summary>
		protected bool? lastActivation;

		protected T lastValue;

		public bool IsActive => lastActivation == true;

		/// <summary>
		/// Applies what DefaultMode gives for value: nothing, the allowed check, or always active.
		/// A result equal to the last one applied is not applied again.
		/// </summary>
		public virtual void SetActivation(T value)
		{
			lastValue = value;
			if (DefaultMode == ActivationMode.DoNothing)
			{
				return;
			}
			bool active = DefaultMode == ActivationMode.EnableAlways || ComputeActivation(value);
			if (lastActivation == active)
			{
				return;
			}
			lastActivation = active;
			ApplyActivation(active);
		}
	}
}
