using System;
using System.Runtime.CompilerServices;
using LANTARO;
using UnityEngine;

namespace LANTARO.Animation
{
	[Serializable]
	[TransitionMarker]
	public class PositionOffScreenTransition : PositionTransition
	{
		/// <summary>
		/// Static array shared by every instance of this step.
		/// </summary>
		private static readonly Vector3[] IMMEDIATE_CORNERS;

		[SerializeField]
		private PositionOffScreenTransition.ScreenSide side;

		/// <summary>
		/// Not serialized, so it is only held at runtime.
		/// </summary>
		[NonSerialized]
		private Canvas canvas;

		public Vector3 Offset
		{
			get
			{
				return default(Vector3);
			}
		}

		protected override void Initialize()
		{
		}

		protected override AnimationRoutine Execute()
		{
			return null;
		}

		/// <summary>
		/// Screen edge the panel moves toward when it leaves the screen.
		/// </summary>
		public enum ScreenSide
		{
			Top,
			Right,
			Bottom,
			Left
		}
	}
}
