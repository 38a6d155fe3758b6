/*
 * Holds a serialized Unity material for an avatar selection element; a static helper swaps it, and
 * silently does nothing when given a null element.
 */
using System;
using UnityEngine;

namespace BelriTro.Avatars
{
    /// <summary>
    /// AvatarSelectionElement containing a material.
    /// </summary>
    [Serializable]
    public class AvatarItemMaterial : AvatarSelectionElement
    {
        [SerializeField]
        private Material material;

        public Material Material => material;
        public static void ApplyMaterial(AvatarItemMaterial itemMaterial, Material newMaterial)
        {
            if (itemMaterial != null)
            {
                itemMaterial.material = newMaterial;
            }
        }
    }
}
