using BelriTro.Avatars;
using RootMotion.FinalIK;
using UnityEngine;

/// <summary>
/// Hex comments are field offsets in the native layout; keep the field order. The per-region mesh
/// LODs are wrapper structs, so a default instance holds null arrays. LodRates pairs each LOD level
/// with its skeleton update rate.
/// </summary>
public struct AvatarRigReferences2
{
    // Fields
    public Transform RootBone; // 0x0
    public Transform HeadBone; // 0x8
    public AvatarConfiguration Configuration; // 0x10
    public Animator Animator; // 0x18
    public VRIK IkSolver; // 0x20
    public SkeletonLODUpdateRate[] LodRates; // 0x28
    public GameObject[] ExtraObjects; // 0x30
    public Transform PelvisBone; // 0x38
    public GameObject HeadObject; // 0x40
    public BodySkinnedMeshLODs HeadMeshLods; // 0x48
    public BodySkinnedMeshLODs TorsoMeshLods; // 0x50
    public GameObject HairObject; // 0x58
    public BodySkinnedMeshLODs ArmMeshLods; // 0x60
    public BodySkinnedMeshLODs LegMeshLods; // 0x68
    public AvatarBoneSet FaceConfig; // 0x70
    public Material BodyMaterial; // 0x78
    public Material HairMaterial; // 0x80
    public Shader SkinShader; // 0x88
    public Transform LeftHandBone; // 0x90
    public Transform RightHandBone; // 0x98
    public Transform LeftFootBone; // 0xA0
    public Transform RightFootBone; // 0xA8
    public Transform HipBone; // 0xB0
}
