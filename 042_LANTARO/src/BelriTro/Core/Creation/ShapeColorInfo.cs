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

        public Color Additive => default;

        public static ColorId ResolveColorId(Color color, ColorPalette palette)
        {
            return default;
        }

        public static ShapeColorInfo FindColorInfo(ColorId colorId, ColorPalette palette)
        {
            return null;
        }

        /// <summary>
        /// Returns false and sets colorInfo to null when no entry matches.
        /// </summary>
        public static bool TryGetColorInfo(Color color, out ShapeColorInfo colorInfo)
        {
            colorInfo = null;
            return false;
        }
    }
}
