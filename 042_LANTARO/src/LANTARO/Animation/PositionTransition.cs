using System;
using UnityEngine;

namespace LANTARO.Animation
{
	/// <summary>
	/// Base for steps that move the object: caches its local position at Initialize and puts it
	/// back on Reset.
	/// </summary>
	[Serializable]
	public abstract class PositionTransition : TweenTransition
	{
		[NonSerialized]
		private Vector3 cachedPosition;

		protected Vector3 CachedPosition => cachedPosition;

		protected override void Initialize()
		{
			cachedPosition = transform.localPosition;
		}

		public override void Reset()
		{
			transform.localPosition = cachedPosition;
		}
	}
}
