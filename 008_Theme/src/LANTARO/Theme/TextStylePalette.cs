/*
 * A serializable, read-only set of TextMeshPro text settings: font asset, optional override
 * material, kerning, leading, bold and italic flags, and a case transform.
 */
using System;
using TMPro;
using UnityEngine;

namespace LANTARO.Theme;

[Serializable]
public class TextStylePalette
{
	/// <summary>
	/// The case choices for Transformation; None is the value a new palette starts with.
	/// </summary>
	public enum TextTransform
	{
		None,
		LowerCase,
		UpperCase,
		SmallCaps
	}

	[SerializeField]
	private TMP_FontAsset font;

	[SerializeField]
	private Material fontOverrideMaterial;

	[SerializeField]
	private float kerning;

	[SerializeField]
	private float leading;

	[SerializeField]
	private bool isBold;

	[SerializeField]
	private bool isItalic;

	[SerializeField]
	private TextTransform transformation;

	public TMP_FontAsset Font => font;

	public Material FontOverrideMaterial => fontOverrideMaterial;

	public float Kerning => kerning;

	public float Leading => leading;

	public bool IsBold => isBold;

	public bool IsItalic => isItalic;

	public TextTransform Transformation => transformation;
}
