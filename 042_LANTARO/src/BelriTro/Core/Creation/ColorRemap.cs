using System;
using UnityEngine;

namespace BelriTro.Core.Creation
{
    [Serializable]
    public class ColorRemap
    {
        /// <summary>
        /// Marks whether remapped colors may exceed the standard range.
        /// </summary>
        public bool hdr;

        /// <summary>
        /// Hue, saturation and value each hold a two-component range used when remapping colors.
        /// </summary>
        public Vector2 hue;

        public Vector2 saturation;

        public Vector2 value;

        /// <summary>
        /// Maps a value in [0, 1] into the range oldValues spans; an HDR value may go past it.
        /// </summary>
        public float RemapScalar(float deltaRemapped, Vector2 oldValues, bool isHDR)
        {
            return isHDR ? Mathf.LerpUnclamped(oldValues.x, oldValues.y, deltaRemapped) : Mathf.Lerp(oldValues.x, oldValues.y, deltaRemapped);
        }

        /// <summary>
        /// Maps a hue, saturation and value in [0, 1] into this remap's ranges.
        /// </summary>
        public Color RemapColor(float hue, float saturation, float value)
        {
            return Color.HSVToRGB(Mathf.Lerp(this.hue.x, this.hue.y, hue), Mathf.Lerp(this.saturation.x, this.saturation.y, saturation), Mathf.Lerp(this.value.x, this.value.y, value), hdr);
        }
    }
}
