/*
 * Animates the rings back to the layers the base class cached, by returning CachedRingLayers as
 * the target.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using LANTARO;
using LANTARO.Animation;
using UIRings;
using UnityEngine;

namespace LANTARO.Animation
{
	[Serializable]
	[TransitionMarker]
	public class RingsDefaultTransition : RingsTransition
	{
		protected override IReadOnlyList<RingLayer> TargetRingLayers
		{
			get
			{
				return CachedRingLayers;
			}
		}
	}
}
