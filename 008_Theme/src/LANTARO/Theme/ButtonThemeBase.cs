using System.Collections.Generic;
using System.Runtime.InteropServices;
using BelriTro.Attributes;
using BelriTro.Audio;
using BelriTro.Datastructures;
using BelriTro.NoEngine.DataStructures;
using BelriTro.NoEngine.DataStructures.Extensions;
using BelriTro.Tweening;
using LANTARO.Theme.Animation;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LANTARO.Theme
{
	/// <summary>
	/// Base for themed buttons that apply colour, text and audio palettes and scale their content
	/// down while pressed.
	/// </summary>
	public abstract class ButtonThemeBase : SelectableThemeBase
	{
		public Image Surface { get; }

		public List<Graphic> Graphics { get; }

		public UIGradient Gradient { get; }

		public TextMeshProUGUI Label { get; }

		public SizeTier TextSize { get; set; }

		protected Transform ContentTransform { get; }

		public Button ClickButton { get; }

		private void OnEnable()
		{
		}

		private void OnDisable()
		{
		}

		protected void RefreshAppearance()
		{
		}

		/// <summary>
		/// The audio set is optional, so a palette can be applied without changing sounds.
		/// </summary>
		protected void ApplyPalette(ButtonPalette palette, [Optional] ButtonThemeBase.ButtonAudioSet audioSet)
		{
		}

		private Vector3 GetAnimatedScale(float progress)
		{
			return default(Vector3);
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
		}

		public override void OnPointerClick(PointerEventData eventData)
		{
		}

		protected ButtonThemeBase()
		{
		}

		[SerializeField]
		[Header("Graphics")]
		[NullableObject]
		private MultiGraphicButton multiGraphicButton;

		[SerializeField]
		[NullableObject]
		private Image surface;

		/// <summary>
		/// Each use...Override flag chooses between a base reference and its override counterpart,
		/// so the override field matters only when its flag is set.
		/// </summary>
		[SerializeField]
		private bool useSurfaceOverride;

		[SerializeField]
		[NullableObject]
		private Image surfaceOverride;

		[SerializeField]
		[NullableObject]
		private List<Graphic> graphics;

		[SerializeField]
		private bool useGraphicsOverride;

		[SerializeField]
		[NullableObject]
		private List<Graphic> graphicsOverride;

		[SerializeField]
		[NullableObject]
		private UIGradient gradient;

		[SerializeField]
		private bool useGradientOverride;

		[SerializeField]
		[NullableObject]
		private UIGradient gradientOverride;

		[SerializeField]
		[NullableObject]
		private TextMeshProUGUI textMeshProUGUI;

		[SerializeField]
		private bool useTextMeshProUGUIOverride;

		[SerializeField]
		[NullableObject]
		private TextMeshProUGUI textMeshProUGUIOverride;

		[SerializeField]
		private SizeTier textSize;

		[SerializeField]
		protected Hideable borderHideable;

		[SerializeField]
		protected bool isAnimationEnabled;

		/// <summary>
		/// When this is false the animation scales the button's own Transform instead of the
		/// override object.
		/// </summary>
		[SerializeField]
		[NullValueGizmo("Use Transform.localScale")]
		protected bool overrideAnimationTarget;

		[SerializeField]
		[NullValueGizmo("Override Animation Target")]
		protected GameObject animationTargetOverride;

		private bool isPointerDown;

		/// <summary>
		/// Pressed scale shrinks x and y to 95% and keeps z at 1, so a 200 by 80 button shows as
		/// 190 by 76 while held.
		/// </summary>
		private Vector3 pressedScale = new Vector3(0.95f, 0.95f, 1f);

		/// <summary>
		/// Scale captured before pressing, so releasing can return the target to its resting size.
		/// </summary>
		private Vector3 originalScale;

		private InteractionState interactionState;

		/// <summary>
		/// Pairs an audio palette with a clip pool so both can be passed together as one optional
		/// argument.
		/// </summary>
		protected class ButtonAudioSet
		{
			public ButtonAudioPaletteAsset ButtonAudioPalette;

			public BelriTroAudioClipPoolConfig AudioClipPool;
		}
	}
}
