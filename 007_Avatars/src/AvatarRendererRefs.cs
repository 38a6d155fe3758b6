using UnityEngine;

/// <summary>
/// Hex comments give field offsets in the native layout, so reordering fields breaks that mapping.
/// Arrays may be empty.
/// </summary>
public struct AvatarRendererRefs
{
    // Fields
    public Transform RootTransform; // 0x0
    public GameObject HeadObject; // 0x8
    public SkinnedMeshRenderer[] HeadRenderers; // 0x10
    public SkinnedMeshRenderer[] BodyRenderers; // 0x18
    public GameObject HairObject; // 0x20
    public SkinnedMeshRenderer[] ArmRenderers; // 0x28
    public SkinnedMeshRenderer[] LegRenderers; // 0x30
    public AvatarBoneSet FaceConfig; // 0x38
    public Material BodyMaterial; // 0x40
    public Material HairMaterial; // 0x48
    public Shader SkinShader; // 0x50
}
