using System;
using System.Runtime.CompilerServices;
using LANTARO;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Animation
{
	/// <summary>
	/// Takes its target color from another object's Graphic, which can be assigned at runtime
	/// through Accept.
	/// </summary>
	[Serializable]
	[TransitionMarker]
	public class ColorMatchTransition : ColorTransition, IObjectReceiver
	{
		[SerializeField]
		private GameObject target;

		[SerializeField]
		private bool useFallback;

		/// <summary>
		/// Transition that can be used in place of this one when useFallback is set.
		/// </summary>
		[SerializeField]
		private Transition fallbackTransition;

		/// <summary>
		/// Cached Graphic of the target, kept apart from the serialized target object.
		/// </summary>
		private Graphic targetGraphic;

		private Graphic TargetGraphic
		{
			get
			{
				return null;
			}
		}

		protected override Color TargetColor
		{
			get
			{
				return default(Color);
			}
		}

		protected override void Initialize()
		{
		}

		protected override void Dispose()
		{
		}

		public override void Reset()
		{
		}

		public void Accept(GameObject gameObject)
		{
		}

		protected override AnimationRoutine Execute()
		{
			return null;
		}
	}
}
