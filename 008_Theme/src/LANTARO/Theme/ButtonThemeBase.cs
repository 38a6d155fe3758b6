/*
 * Themes a button by recolouring it from the palette in force and shrinking it slightly while it
 * is pressed. On enable it subscribes to palette changes and refreshes at once. Each refresh
 * copies the button palette's colours, state tints and border visibility onto whichever surface,
 * graphics and label are selected. Pointer down and up move a shared pressProgress value toward 1
 * or 0. A coroutine tweens that value over the palette transition's duration, or it is set at once
 * when there is no transition. Each progress value maps to a scale between the captured resting
 * scale and that scale times pressedScale.
 */
using System.Collections;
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
	public abstract class ButtonThemeBase : SelectableThemeBase
	{
		/// <summary>
		/// Each override property returns the override field whenever its flag is set, even if that
		/// field is empty, so the flag fully decides which reference is used.
		/// </summary>
		public Image Surface => useSurfaceOverride ? surfaceOverride : surface;

		public List<Graphic> Graphics => useGraphicsOverride ? graphicsOverride : graphics;

		public UIGradient Gradient => useGradientOverride ? gradientOverride : gradient;

		public TextMeshProUGUI Label => useTextMeshProUGUIOverride ? textMeshProUGUIOverride : textMeshProUGUI;

		public SizeTier TextSize { get => textSize; set => textSize = value; }

		protected Transform ContentTransform => overrideAnimationTarget ? animationTargetOverride.transform : transform;

		/// <summary>
		/// Prefers the multi-graphic button; otherwise this is the selectable cast to Button, which
		/// is null when the selectable is some other kind.
		/// </summary>
		public Button ClickButton => multiGraphicButton != null ? multiGraphicButton : TargetSelectable as Button;

		private void OnEnable()
		{
			// Refreshing right after subscribing picks up any palette change made while the button
			// was disabled.
			ThemeController.PaletteChanged += RefreshAppearance;
			RefreshAppearance();
		}

		private void OnDisable()
		{
			ThemeController.PaletteChanged -= RefreshAppearance;
			// A button disabled while held gets no pointer-up, so this snaps it back to rest and
			// clears the held flag for the next press.
			if (isPointerDown)
			{
				isPointerDown = false;
				SetPressProgress(0f);
			}
		}

		/// <summary>
		/// Applies the button palette of the palette in force, if there is one.
		/// </summary>
		protected void RefreshAppearance()
		{
			Palette palette = GetPalette();
			if (palette != null)
			{
				ApplyPalette(palette.ButtonPalette);
			}
		}

		/// <summary>
		/// Every target is null-checked, so any element may be left unassigned. The audio set is
		/// optional and null by default; when given, it also replaces the palette on the shared
		/// audio handler.
		/// </summary>
		protected void ApplyPalette(ButtonPalette palette, [Optional] ButtonThemeBase.ButtonAudioSet audioSet)
		{
			if (Surface != null)
			{
				Surface.color = palette.BackgroundColor;
			}
			if (!Graphics.IsNullOrEmpty())
			{
				foreach (Graphic graphic in Graphics)
				{
					graphic.color = palette.ForegroundColor;
				}
			}
			if (Label != null)
			{
				Label.color = palette.ForegroundColor;
			}
			if (ClickButton != null)
			{
				ClickButton.colors = palette.BackgroundTints;
			}
			if (borderHideable != null)
			{
				borderHideable.SetVisible(palette.ShowBorder);
			}
			if (audioSet != null)
			{
				SetButtonAudioPalette(audioSet.ButtonAudioPalette);
				SetClipPoolConfig(audioSet.AudioClipPool);
				ThemeController.AudioHandler.Palette = audioSet.ButtonAudioPalette;
			}
		}

		/// <summary>
		/// The target's scale at a point of the press: the resting scale at 0, the pressed scale at
		/// 1.
		/// </summary>
		private Vector3 GetAnimatedScale(float progress)
		{
			// Unclamped lerp; for example a resting scale of (2,2,1) with pressedScale
			// (0.95,0.95,1) gives (1.9,1.9,1) at 1 and (1.95,1.95,1) at 0.5.
			return Vector3.LerpUnclamped(originalScale, Vector3.Scale(originalScale, pressedScale), progress);
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			base.OnPointerDown(eventData);
			// Repeated down events while already held are ignored, so the tween is not restarted
			// mid-press.
			if (!isAnimationEnabled || isPointerDown)
			{
				return;
			}
			// The resting scale is captured only at full rest; during a release the current scale
			// is still partly shrunk and would become the new rest.
			if (pressProgress == 0f)
			{
				originalScale = ContentTransform.localScale;
			}
			isPointerDown = true;
			AnimatePress(1f);
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
			base.OnPointerUp(eventData);
			if (!isPointerDown)
			{
				return;
			}
			isPointerDown = false;
			AnimatePress(0f);
		}

		public override void OnPointerClick(PointerEventData eventData)
		{
			base.OnPointerClick(eventData);
		}

		/// <summary>
		/// Moves the press to the target over the palette's transition, at once without one.
		/// </summary>
		private void AnimatePress(float target)
		{
			// The running tween is stopped so two coroutines never fight over the scale; the new
			// one starts from the current progress.
			if (pressRoutine != null)
			{
				StopCoroutine(pressRoutine);
				pressRoutine = null;
			}
			Palette palette = GetPalette();
			float duration = palette != null ? palette.GetTransition().Duration : 0f;
			if (duration <= 0f)
			{
				SetPressProgress(target);
				return;
			}
			pressRoutine = StartCoroutine(PressRoutine(target, duration));
		}

		private IEnumerator PressRoutine(float target, float duration)
		{
			float start = pressProgress;
			// Example: from 1 toward 0 over 0.2 s, after 0.05 s progress is 0.75. The final set
			// lands exactly on the target, since elapsed rarely equals the duration.
			for (float elapsed = 0f; elapsed < duration; elapsed += Time.deltaTime)
			{
				SetPressProgress(Mathf.LerpUnclamped(start, target, elapsed / duration));
				yield return null;
			}
			SetPressProgress(target);
			pressRoutine = null;
		}

		private void SetPressProgress(float progress)
		{
			pressProgress = progress;
			// pressProgress and the scale are always written together, so the next tween's
			// starting point matches what is on screen.
			ContentTransform.localScale = GetAnimatedScale(progress);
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

		[SerializeField]
		[NullValueGizmo("Use Transform.localScale")]
		protected bool overrideAnimationTarget;

		[SerializeField]
		[NullValueGizmo("Override Animation Target")]
		protected GameObject animationTargetOverride;

		private bool isPointerDown;

		/// <summary>
		/// Pressed state keeps 95% of x and y and leaves z unchanged.
		/// </summary>
		private Vector3 pressedScale = new Vector3(0.95f, 0.95f, 1f);

		private Vector3 originalScale;

		private InteractionState interactionState;

		/// <summary>
		/// How far the press has gone: 0 at rest, 1 fully pressed.
		/// </summary>
		private float pressProgress;

		/// <summary>
		/// Handle of the running press tween, or null when none runs.
		/// </summary>
		private Coroutine pressRoutine;

		protected class ButtonAudioSet
		{
			public ButtonAudioPaletteAsset ButtonAudioPalette;

			public BelriTroAudioClipPoolConfig AudioClipPool;
		}
	}
}
