/*
 * Tints one RawImage. Apply runs the base Apply, then passes the palette from GetPalette and the
 * Tint choice to PaletteThemeUtility.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Theme;

public class RawImageTheme : PaletteThemeReference
{
	[SerializeField]
	private RawImage image;

	[SerializeField]
	private ChoiceOption color;

	public ChoiceOption Tint
	{
		get
		{
			return color;
		}
		set
		{
			color = value;
		}
	}

	public override void Apply()
	{
		base.Apply();
		PaletteThemeUtility.ApplyRawImageColor(this, GetPalette(), image, color);
	}
}
