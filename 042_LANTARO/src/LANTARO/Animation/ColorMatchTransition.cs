/*
 * Animates the colour toward the current colour of another object's Graphic, which is looked up
 * lazily and replaced when a new object is received through Accept. When fallback is on and that
 * object is missing or inactive, a nested transition plays instead. The nested transition is
 * initialized on the same behaviour, reset and stopped along with this one.
 */
using System;
using System.Runtime.CompilerServices;
using LANTARO;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Animation
{
	[Serializable]
	[TransitionMarker]
	public class ColorMatchTransition : ColorTransition, IObjectReceiver
	{
		[SerializeField]
		private GameObject target;

		[SerializeField]
		private bool useFallback;

		[SerializeField]
		private Transition fallbackTransition;

		private Graphic targetGraphic;

		/// <summary>
		/// Looks up the Graphic once and keeps it until Accept or Dispose clears it.
		/// </summary>
		private Graphic TargetGraphic
		{
			get
			{
				if (targetGraphic == null && target != null)
				{
					targetGraphic = target.GetComponent<Graphic>();
				}
				return targetGraphic;
			}
		}

		protected override Color TargetColor
		{
			get
			{
				return TargetGraphic.color;
			}
		}

		protected override void Initialize()
		{
			base.Initialize();
			fallbackTransition?.InitializeWith(MonoBehaviour);
		}

		protected override void Dispose()
		{
			fallbackTransition?.Stop(false);
			targetGraphic = null;
		}

		public override void Reset()
		{
			base.Reset();
			fallbackTransition?.Reset();
		}

		public void Accept(GameObject gameObject)
		{
			target = gameObject;
			targetGraphic = null;
		}

		/// <summary>
		/// Plays the fallback instead when it is set and the target is missing or inactive.
		/// </summary>
		protected override AnimationRoutine Execute()
		{
			if (useFallback && (target == null || !target.activeInHierarchy))
			{
				// Yields null when no fallback transition is set or it was never initialized.
				return fallbackTransition?.Run();
			}
			return base.Execute();
		}
	}
}
