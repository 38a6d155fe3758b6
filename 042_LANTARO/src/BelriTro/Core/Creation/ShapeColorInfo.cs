using System;
using UnityEngine;

namespace BelriTro.Core.Creation
{
    [Serializable]
    public class ShapeColorInfo
    {
        public string name;

        /// <summary>
        /// An id outside the listed enums crashes the app, so change these values only with care.
        /// </summary>
        [Tooltip("Must be a valid CreateModeColorManager.IdEnum or CreateModeColorManager.IdOld, or the app will crash.")]
        public ColorId ColorID;
        [ColorUsage(showAlpha: false)]
        public Color baseColor;
        /// <summary>
        /// Stored in linear space, before any emissive multiplier is applied.
        /// </summary>
        [Tooltip("Emissive color. Value is expected in linear space, i.e. not pre-multiplied by the return-value of GetEmissiveColorMultiplier()")]
        [ColorUsage(showAlpha: false, hdr: true)]
        public Color emissiveColor;
        /// <summary>
        /// Also linear and unmultiplied; the multiplier is applied where the color is used.
        /// </summary>
        [Tooltip("Specular color. Value is expected in linear space, i.e. not pre-multiplied by the return-value of GetEmissiveColorMultiplier()")]
        [ColorUsage(showAlpha: false, hdr: true)]
        public Color specularColor;

        /// <summary>
        /// Static backing field shared by every color entry.
        /// </summary>
        private static IColorRemapProvider _shapeSettings;

        private static IColorRemapProvider shapeSettings => null;

        /// <summary>
        /// The light this colour adds over its lit base: its emissive plus its specular colour.
        /// </summary>
        public Color Additive => new Color(emissiveColor.r + specularColor.r, emissiveColor.g + specularColor.g, emissiveColor.b + specularColor.b, emissiveColor.a);

        /// <summary>
        /// The id of the palette slot nearest the colour: a colour's id is its slot in the palette.
        /// </summary>
        public static ColorId ResolveColorId(Color color, ColorPalette palette)
        {
            return (ColorId)palette.IndexOfColor(color);
        }

        /// <summary>
        /// The entry of that id in the palette, with the colour of its slot; null when the palette
        /// has no such slot.
        /// </summary>
        public static ShapeColorInfo FindColorInfo(ColorId colorId, ColorPalette palette)
        {
            int index = (int)colorId;
            if (index < 0 || index >= palette.Count)
            {
                return null;
            }
            return new ShapeColorInfo { name = colorId.ToString(), ColorID = colorId, baseColor = palette.GetColorAt(index) };
        }

        /// <summary>
        /// Returns false and sets colorInfo to null when no entry matches.
        /// </summary>
        public static bool TryGetColorInfo(Color color, out ShapeColorInfo colorInfo)
        {
            ColorPalette palette = ColorPalette.Default;
            Color held = palette.ToPaletteColor(color);
            bool found = Mathf.Approximately(held.r, color.r) && Mathf.Approximately(held.g, color.g) && Mathf.Approximately(held.b, color.b);
            colorInfo = found ? FindColorInfo(ResolveColorId(color, palette), palette) : null;
            return found && colorInfo != null;
        }
    }
}
