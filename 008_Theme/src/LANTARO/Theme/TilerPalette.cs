/*
 * A serializable, read-only set of tiled-background settings: sprite, tint and background colours,
 * spacing, offset, velocity, angle, animation direction and two animation speeds. Each is exposed
 * through a getter that returns the serialized value unchanged.
 */
using System;
using UITiler;
using UnityEngine;

namespace LANTARO.Theme
{
	[Serializable]
	public class TilerPalette
	{
		public Sprite Sprite
		{
			get
			{
				return this.sprite;
			}
		}

		public Color TintColor
		{
			get
			{
				return this.tintColor;
			}
		}

		public Color BackgroundColor
		{
			get
			{
				return this.backgroundColor;
			}
		}

		public Vector2 Spacing
		{
			get
			{
				return this.spacing;
			}
		}

		public float Offset
		{
			get
			{
				return this.offset;
			}
		}

		public Vector2 Velocity
		{
			get
			{
				return this.velocity;
			}
		}

		public float Angle
		{
			get
			{
				return this.angle;
			}
		}

		public TileAnimationDirection AnimationDirection
		{
			get
			{
				return this.animationDirection;
			}
		}

		public float PrimaryAnimationSpeed
		{
			get
			{
				return this.primaryAnimationSpeed;
			}
		}

		public float AltAnimationSpeed
		{
			get
			{
				return this.altAnimationSpeed;
			}
		}

		[SerializeField]
		private Sprite sprite;

		[SerializeField]
		private Color tintColor;

		[SerializeField]
		private Color backgroundColor;

		[SerializeField]
		private float rows;

		[SerializeField]
		private float rowsWhenPortrait;

		[SerializeField]
		private Vector2 spacing;

		[SerializeField]
		private float offset;

		[SerializeField]
		private Vector2 velocity;

		/// <summary>
		/// The Range attribute limits the angle to -360 to 360 degrees only in the inspector; the
		/// getter returns whatever value was stored.
		/// </summary>
		[SerializeField]
		[Range(-360f, 360f)]
		private float angle;

		[SerializeField]
		private TileAnimationDirection animationDirection;

		/// <summary>
		/// Both animation speeds are returned exactly as stored, with no range limit applied.
		/// </summary>
		[SerializeField]
		private float primaryAnimationSpeed;

		[SerializeField]
		private float altAnimationSpeed;
	}
}
