/*
 * Wraps a skinned mesh renderer array so it passes as one value.
 */
using UnityEngine;

public struct MeshRendererSet
{
    // Fields
    public SkinnedMeshRenderer[] Renderers; // 0x0
}
