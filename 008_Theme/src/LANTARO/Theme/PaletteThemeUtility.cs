using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Theme
{
	/// <summary>
	/// Colours graphics from a palette for the themes.
	/// </summary>
	public static class PaletteThemeUtility
	{
		/// <summary>
		/// The palette's colour for the role while the theme lets the palette colour its graphic;
		/// null otherwise, or without a palette.
		/// </summary>
		public static Color? GetOverrideColor(GraphicTheme theme, Palette palette, PaletteColorRole role)
		{
			if (palette == null || !theme.IsColorOverridden)
			{
				return null;
			}
			return palette.GetColor(role);
		}

		/// <summary>
		/// Gives the graphic the palette's colour for the role when the colour is overridden; an
		/// unset graphic or palette is left alone.
		/// </summary>
		public static void ApplyGraphicColor(PaletteThemeReference theme, Palette palette, Graphic graphic, PaletteColorRole role, bool isOverridden)
		{
			if (palette == null || graphic == null || !isOverridden)
			{
				return;
			}
			graphic.color = palette.GetColor(role);
		}

		public static void ApplyRawImageColor(PaletteThemeReference theme, Palette palette, RawImage image, ChoiceOption color)
		{
			if (palette == null || image == null)
			{
				return;
			}
			image.color = palette.GetColor(color);
		}
	}
}
