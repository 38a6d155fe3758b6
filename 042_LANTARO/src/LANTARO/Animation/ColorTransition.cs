using System;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Animation
{
	/// <summary>
	/// Base for steps that tint the object's Graphic toward TargetColor: caches its color at
	/// Initialize and puts it back on Reset.
	/// </summary>
	[Serializable]
	public abstract class ColorTransition : TweenTransition
	{
		[NonSerialized]
		private Graphic graphic;

		[NonSerialized]
		private Color cachedColor;

		protected Color CachedColor => cachedColor;

		protected abstract Color TargetColor { get; }

		protected override void Initialize()
		{
			graphic = GameObject.GetComponent<Graphic>();
			cachedColor = graphic.color;
		}

		protected override AnimationRoutine Execute()
		{
			return TweenUtil.Play(new ColorInterpolator { Getter = () => graphic.color, Setter = value => graphic.color = value, EndValue = TargetColor, Duration = Duration });
		}

		public override void Reset()
		{
			graphic.color = cachedColor;
		}
	}
}
