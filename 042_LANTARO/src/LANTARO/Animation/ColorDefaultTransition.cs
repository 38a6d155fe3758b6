/*
 * Animates the colour back to the one the base colour transition cached, by handing it CachedColor
 * as the target.
 */
using System;
using System.Runtime.CompilerServices;
using LANTARO;
using LANTARO.Animation;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Animation
{
	[Serializable]
	[TransitionMarker]
	public class ColorDefaultTransition : ColorTransition
	{
		protected override Color TargetColor
		{
			get
			{
				return CachedColor;
			}
		}
	}
}
