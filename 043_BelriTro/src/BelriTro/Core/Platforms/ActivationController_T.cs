using System;
using UnityEngine;

namespace BelriTro.Core.Platforms
{
	public abstract partial class ActivationController<T> : ActivationController, IActivationSetter<T>, IActivatable where T : IConvertible
	{
		/// <summary>
		/// Subclasses decide whether the current setting value permits activation.
		/// </summary>
		protected abstract bool IsAllowedFor(T value);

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
	}
}
