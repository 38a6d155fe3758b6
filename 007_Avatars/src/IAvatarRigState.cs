using UnityEngine;

/// <summary>
/// Read-only view of an avatar's visibility, handedness and scale; the two position methods convert
/// between world and avatar-local space.
/// </summary>
public interface IAvatarRigState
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

    // Methods
    Vector3 ToLocalPosition(Vector3 worldPosition);

    Vector3 ToWorldPosition(Vector3 localPosition);

    Vector3 GetHeadPosition();

    Vector3 GetRootPosition();
}
