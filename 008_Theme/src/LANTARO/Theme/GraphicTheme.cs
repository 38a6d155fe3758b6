/*
 * Colors one UI Graphic from the palette returned by GetPalette, using the role stored in color.
 * TargetGraphic uses graphicOverride instead of graphic when useGraphicOverride is set. Apply runs
 * the base Apply first, then passes the target, the role and the IsColorOverridden flag to
 * PaletteThemeUtility.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Theme;

public class GraphicTheme : PaletteThemeReference
{
	[SerializeField]
	private Graphic graphic;

	[SerializeField]
	private bool useGraphicOverride;

	[SerializeField]
	private Graphic graphicOverride;

	[SerializeField]
	private PaletteColorRole color;

	public Graphic TargetGraphic
	{
		get
		{
			if (!useGraphicOverride)
			{
				return graphic;
			}
			return graphicOverride;
		}
	}

	public PaletteColorRole SelectedColor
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

	public bool IsColorOverridden { get; set; } = true;


	public Color? OverrideColor => PaletteThemeUtility.GetOverrideColor(this, GetPalette(), color);

	public override void Apply()
	{
		base.Apply();
		PaletteThemeUtility.ApplyGraphicColor(this, GetPalette(), TargetGraphic, color, IsColorOverridden);
	}
}
