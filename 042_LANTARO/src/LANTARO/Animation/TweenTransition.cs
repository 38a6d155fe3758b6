using System;
using System.Runtime.CompilerServices;
using LANTARO;
using UnityEngine;

namespace LANTARO.Animation
{
	/// <summary>
	/// Base for steps that animate over time; subclasses read Duration and EaseFunction when
	/// building their routine.
	/// </summary>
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
				return default(bool);
			}
			set
			{
			}
		}

		protected float Duration
		{
			get
			{
				return default(float);
			}
		}

		protected EaseType EaseFunction
		{
			get
			{
				return default(EaseType);
			}
		}

		protected TweenTransition()
		{
			// Duration defaults to one second.
			this.duration = 1f;
		}
	}
}
