/*
 * Captures a renderer's shared mesh, materials and enabled flag. It also defines a pair type that
 * links a target object to an item material.
 */
using System;
using BelriTro.Avatars;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class RendererMeshData
{
    /// <summary>
    /// Mesh of the renderer.
    /// </summary>
    public readonly Mesh SharedMesh;

    /// <summary>
    /// Materials of the renderer.
    /// </summary>
    public readonly Material[] Materials;

    public readonly bool IsEnabled;

    private bool isActive;

    /// <summary>
    /// Picks a builder by concrete renderer type. A SkinnedMeshRenderer takes the skinned path, a
    /// MeshRenderer takes the mesh path, and every other type goes to the general fallback.
    /// </summary>
    public static RendererMeshData FromRenderer(Renderer renderer)
    {
        RendererMeshData result;
        if (renderer is SkinnedMeshRenderer skinnedMeshRenderer)
        {
            result = FromSkinnedMeshRenderer(skinnedMeshRenderer);
        }
        else if (renderer is MeshRenderer meshRenderer)
        {
            result = FromMeshRenderer(meshRenderer);
        }
        else
        {
            // A null renderer matches neither type pattern, so it also ends up here.
            result = FromAnyRenderer(renderer);
        }
        return result;
    }
}

/// <summary>
/// Immutable pairing of a target object and its item material, with both fields set only through
/// the constructor.
/// </summary>
public struct AvatarItemPair
{
    public readonly GameObject Target;

    /// <summary>
    /// Material reference used for equipment elements.
    /// </summary>
    public readonly AvatarItemMaterial ItemMaterial;

    public AvatarItemPair(GameObject target, AvatarItemMaterial itemMaterial)
    {
        Target = target;
        ItemMaterial = itemMaterial;
    }
}
