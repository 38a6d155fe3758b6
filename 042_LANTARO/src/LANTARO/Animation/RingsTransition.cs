/*
 * Blends a RingsGraphic's layers toward a subclass's target over Duration, rebuilding the whole
 * layer list each frame. Initialize must run first, since Execute and Reset read the graphic it
 * finds and the copy it takes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UIRings;
using UnityEngine;

namespace LANTARO.Animation
{
	/// <summary>
	/// Base for steps that blend the object's rings toward TargetRingLayers, layer by layer:
	/// caches the layers at Initialize and puts them back on Reset.
	/// </summary>
	[Serializable]
	public abstract class RingsTransition : TweenTransition
	{
		[NonSerialized]
		private RingsGraphic rings;

		[NonSerialized]
		private List<RingLayer> cachedRingLayers;

		protected IReadOnlyList<RingLayer> CachedRingLayers => cachedRingLayers;

		protected abstract IReadOnlyList<RingLayer> TargetRingLayers { get; }

		protected override void Initialize()
		{
			rings = GameObject.GetComponent<RingsGraphic>();
			cachedRingLayers = rings.layers.ToList();
		}

		protected override AnimationRoutine Execute()
		{
			// Starts from the layers as they are now, not the cached ones, so a run begins
			// wherever the rings stand.
			RingLayer[] from = rings.layers.ToArray();
			RingLayer[] to = TargetRingLayers.ToArray();
			return new AnimationRoutine(Duration, t =>
			{
				// The list takes the target's count: with 3 start and 2 target layers, both blend
				// and the third is dropped; extra target layers appear unblended.
				rings.layers = to.Select((layer, i) => i < from.Length ? Lerp(from[i], layer, t) : layer).ToList();
			});
		}

		public override void Reset()
		{
			rings.layers = cachedRingLayers.ToList();
		}

		private static RingLayer Lerp(RingLayer from, RingLayer to, float t)
		{
			return new RingLayer
			{
				radius = Mathf.LerpUnclamped(from.radius, to.radius, t),
				width = Mathf.LerpUnclamped(from.width, to.width, t),
				color = Color.LerpUnclamped(from.color, to.color, t)
			};
		}
	}
}
