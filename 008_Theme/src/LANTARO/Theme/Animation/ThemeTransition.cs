using System;
using UnityEngine;

namespace LANTARO.Theme.Animation
{
	/// <summary>
	/// How long a palette's changes take to play out, in seconds.
	/// </summary>
	[Serializable]
	public class ThemeTransition
	{
		[SerializeField]
		private float duration;

		public float Duration => duration;
	}
}
