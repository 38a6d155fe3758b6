/*
 * A serializable bundle of button styling that is filled in through the Unity inspector:
 * background color with per-state tints and gradients, foreground color and tints, a border flag,
 * text style and audio style. Each field is exposed only through a read-only property, so code can
 * read a palette but cannot change it.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace LANTARO.Theme;

[Serializable]
public class ButtonPalette
{
	[Header("Background Color Options")]
	[SerializeField]
	private Color backgroundColor;

	/// <summary>
	/// FormerlySerializedAs keeps values that were saved under the old field name "tints" when
	/// assets load.
	/// </summary>
	[FormerlySerializedAs("tints")]
	[SerializeField]
	private ColorBlock backgroundTints;

	[SerializeField]
	private GradientBlock backgroundGradients;

	[Header("Foreground Color Options")]
	[SerializeField]
	private Color foregroundColor;

	[SerializeField]
	private ColorBlock foregroundTints;

	[Header("Border Color Options")]
	[SerializeField]
	private bool showBorder;

	[Header("Text Options")]
	[SerializeField]
	private TextStylePalette textPalette;

	[Header("Audio Options")]
	[SerializeField]
	private ButtonStyle audioPalette;

	public Color BackgroundColor => backgroundColor;

	public ColorBlock BackgroundTints => backgroundTints;

	public GradientBlock BackgroundGradients => backgroundGradients;

	public Color ForegroundColor => foregroundColor;

	public ColorBlock ForegroundTints => foregroundTints;

	public bool ShowBorder => showBorder;

	public TextStylePalette TextPalette => textPalette;

	public ButtonStyle AudioPalette => audioPalette;
}
