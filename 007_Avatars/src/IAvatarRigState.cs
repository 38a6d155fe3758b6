using UnityEngine;

/// <summary>
/// Read-only view of an avatar's visibility, handedness and scale; the two position methods convert
/// between world and avatar-local space.
/// </summary>
public interface IAvatarRigState : IAvatarSpace
{
    // Properties
    bool IsHeadHidden { get; }
    bool IsHairHidden { get; }
    bool IsFaceVisible { get; }
    bool IsBodyVisible { get; }
    bool IsSeated { get; }
    bool IsGrounded { get; }
    bool IsLeftHanded { get; }
    bool IsRightHanded { get; }
    float HeightScale { get; }
    float WidthScale { get; }

    /// <summary>
    /// Where the avatar's anchor sits: position on the fit-mesh hemisphere (0..1), offset and
    /// rotation there.
    /// </summary>
    Vector2 NormalizedPosition { get; }
    Vector3 HemisphereOffset { get; }
    Vector3 HemisphereRotation { get; }
}
