/*
 * Supplies fixed serialized size, position, rotation and scale as the targets of the inherited
 * rect transform transition.
 */
using System;
using System.Runtime.CompilerServices;
using LANTARO;
using UnityEngine;

namespace LANTARO.Animation
{
	[Serializable]
	[TransitionMarker]
	public class RectTransformAbsoluteTransition : RectTransformTransition
	{
		[SerializeField]
		private Vector2 sizeDelta;

		[SerializeField]
		private Vector3 position;

		[SerializeField]
		private Vector3 rotation;

		[SerializeField]
		private Vector3 scale;

		protected override Vector2 TargetSizeDelta
		{
			get
			{
				return sizeDelta;
			}
		}

		protected override Vector3 TargetPosition
		{
			get
			{
				return position;
			}
		}

		protected override Quaternion TargetRotation
		{
			get
			{
				// Rotation is stored as Euler angles in degrees and turned into a quaternion on
				// each read.
				return Quaternion.Euler(rotation.x, rotation.y, rotation.z);
			}
		}

		protected override Vector3 TargetScale
		{
			get
			{
				return scale;
			}
		}
	}
}
