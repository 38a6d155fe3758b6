/*
 * Keeps one shape material's settings as a serializable record the Unity inspector can edit, and
 * lets one entry take another's settings or be compared with it. CopyFrom and Matches cover the
 * same nine fields, so an entry that has just copied another matches it, unless a float field
 * holds NaN, which never equals itself.
 */
using System;
using UnityEngine;

namespace BelriTro.Core.Creation
{
    [Serializable]
    public class ShapeMaterialInfo
    {
        public string DisplayName;

        public MaterialFlags ColorUsage;

        public ColorId DefaultColor;

        public float UI_TextureSize;

        public UvProjectionMode uvOffsetStart;

        public float DefaultTextureSize;

        public float OldTextureSize;

        [Tooltip("Must be same as the shader uniform id (System.Guid.ToString(\"D\"))")]
        public MaterialKey MaterialId;

        public Material ShapeMaterial;

        /// <summary>
        /// Takes every setting of the given entry.
        /// </summary>
        public void CopyFrom(ShapeMaterialInfo shapeMaterialInfo)
        {
            // Fields are copied one by one, so later edits to the source's fields don't reach this
            // entry; ShapeMaterial is a shared reference, so both entries use the same material
            // object.
            DisplayName = shapeMaterialInfo.DisplayName;
            ColorUsage = shapeMaterialInfo.ColorUsage;
            DefaultColor = shapeMaterialInfo.DefaultColor;
            UI_TextureSize = shapeMaterialInfo.UI_TextureSize;
            uvOffsetStart = shapeMaterialInfo.uvOffsetStart;
            DefaultTextureSize = shapeMaterialInfo.DefaultTextureSize;
            OldTextureSize = shapeMaterialInfo.OldTextureSize;
            MaterialId = shapeMaterialInfo.MaterialId;
            ShapeMaterial = shapeMaterialInfo.ShapeMaterial;
        }

        /// <summary>
        /// True when the other entry has every setting of this one.
        /// </summary>
        public bool Matches(ShapeMaterialInfo other)
        {
            // Floats are compared exactly, so texture sizes that differ only by rounding count as
            // a mismatch; a null other gives false.
            return other != null && DisplayName == other.DisplayName && ColorUsage == other.ColorUsage
                && DefaultColor == other.DefaultColor && UI_TextureSize == other.UI_TextureSize
                && uvOffsetStart == other.uvOffsetStart && DefaultTextureSize == other.DefaultTextureSize
                && OldTextureSize == other.OldTextureSize && MaterialId.Equals(other.MaterialId)
                && ShapeMaterial == other.ShapeMaterial;
        }
    }
}
