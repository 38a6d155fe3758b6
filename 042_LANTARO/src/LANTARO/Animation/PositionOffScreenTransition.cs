/*
 * Slides the element from its cached local position to just outside one chosen edge of its parent
 * canvas. Initialize finds the canvas, and Offset uses the canvas and element sizes to compute a
 * move along a single axis.
 */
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
		private static readonly Vector3[] IMMEDIATE_CORNERS;

		[SerializeField]
		private PositionOffScreenTransition.ScreenSide side;

		[NonSerialized]
		private Canvas canvas;

		/// <summary>
		/// The move that takes the element, from its cached position, just past the canvas edge of
		/// its side (both centred in the canvas's space).
		/// </summary>
		public Vector3 Offset
		{
			get
			{
				// canvas is null until Initialize has run.
				Vector2 canvasSize = canvas.GetComponent<RectTransform>().sizeDelta;
				Vector2 size = RectTransform.sizeDelta;
				Vector3 position = CachedPosition;
				switch (side)
				{
					case ScreenSide.Top:
						// Canvas height 1080, element height 200, cached y 100: 540 + 100 - 100 =
						// 540, so the element ends centred at y 640, its bottom edge on the canvas
						// top.
						return new Vector3(0f, canvasSize.y / 2f + size.y / 2f - position.y, 0f);
					case ScreenSide.Right:
						return new Vector3(canvasSize.x / 2f + size.x / 2f - position.x, 0f, 0f);
					case ScreenSide.Bottom:
						return new Vector3(0f, -canvasSize.y / 2f - size.y / 2f - position.y, 0f);
					default:
						return new Vector3(-canvasSize.x / 2f - size.x / 2f - position.x, 0f, 0f);
				}
			}
		}

		protected override void Initialize()
		{
			base.Initialize();
			canvas = GameObject.GetComponentInParent<Canvas>();
		}

		protected override AnimationRoutine Execute()
		{
			return transform.DOLocalMove(CachedPosition + Offset, Duration);
		}

		public enum ScreenSide
		{
			Top,
			Right,
			Bottom,
			Left
		}
	}
}
