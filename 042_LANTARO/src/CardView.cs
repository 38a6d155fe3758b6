/*
 * Holds the text, images, colors, callbacks and state flags for one card as settable properties,
 * with no logic of its own. Nothing here validates or links the values, so setting IsSelected,
 * IsEnabled or any other flag changes only that property, and whatever reads a CardView decides
 * what each value means.
 */
using BelriTro.Imposters;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CardView
{
	public string Title { get; set; }

	public ImposterRawImage.ImageStyle Background { get; set; }

	public ImposterRawImage.ImageStyle Highlight { get; set; }

	public ImposterRawImage.ImageStyle Border { get; set; }

	public ImposterRawImage.ImageStyle Shadow { get; set; }

	/// <summary>
	/// Every bool property starts false on a new instance, so IsVisible, IsEnabled and
	/// IsInteractable must be set to true explicitly.
	/// </summary>
	public bool IsSelected { get; set; }

	public Sprite Icon { get; set; }

	public Texture2D Thumbnail { get; set; }

	/// <summary>
	/// Nullable colors start null, which stays distinguishable from every real Color, including
	/// black with zero alpha.
	/// </summary>
	public Nullable<Color> TitleColor { get; set; }

	public Material Material { get; set; }

	public string Subtitle { get; set; }

	public string Description { get; set; }

	public string Caption { get; set; }

	public string Footer { get; set; }

	public string Tooltip { get; set; }

	public string Label { get; set; }

	public string Badge { get; set; }

	public Nullable<Color> OutlineColor { get; set; }

	public Nullable<Color> ShadowColor { get; set; }

	public Sprite FrameSprite { get; set; }

	public Sprite OverlaySprite { get; set; }

	public Nullable<Color> HighlightColor { get; set; }

	public Nullable<Color> BorderColor { get; set; }

	public string Prefix { get; set; }

	public Sprite PressedSprite { get; set; }

	public Nullable<Color> PressedColor { get; set; }

	public string Suffix { get; set; }

	public Sprite DisabledSprite { get; set; }

	public Nullable<Color> DisabledColor { get; set; }

	public bool IsInteractable { get; set; }

	public bool IsVisible { get; set; }

	public string Hint { get; set; }

	/// <summary>
	/// Actions start null, so invoking one without a null check throws NullReferenceException.
	/// </summary>
	public Action OnClick { get; set; }

	public bool IsHovered { get; set; }

	public bool IsFocused { get; set; }

	public string Code { get; set; }

	public Sprite ErrorSprite { get; set; }

	public Action OnHover { get; set; }

	public bool IsEnabled { get; set; }

	public bool IsChecked { get; set; }

	public string Sublabel { get; set; }

	public Sprite CheckedSprite { get; set; }

	public Action OnRelease { get; set; }

	public bool IsPressed { get; set; }

	/// <summary>
	/// IReadOnlyList only blocks changes through this property, and whoever holds the assigned list
	/// may still modify it.
	/// </summary>
	public IReadOnlyList<string> Tags { get; set; }

	public bool IsDirty { get; set; }

	public bool IsLocked { get; set; }

	public bool IsExpanded { get; set; }

	public bool IsActive { get; set; }

	public string Link { get; set; }

	public string Alias { get; set; }
}
