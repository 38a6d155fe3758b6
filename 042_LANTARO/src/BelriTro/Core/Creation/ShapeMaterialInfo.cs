using System;
using UnityEngine;

namespace BelriTro.Core.Creation
{
    /// <summary>
    /// Serializable so palette assets can store material entries inline.
    /// </summary>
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

        /// <summary>
        /// Key the shader reads; the inspector tooltip requires it to equal the shader uniform id
        /// in Guid "D" form.
        /// </summary>
        [Tooltip("Must be same as the shader uniform id (System.Guid.ToString(\"D\"))")]
        public MaterialKey MaterialId;

        public Material ShapeMaterial;

        public void CopyFrom(ShapeMaterialInfo shapeMaterialInfo)
        {
        }

        public bool Matches(ShapeMaterialInfo other)
        {
            return false;
        }
    }
}
