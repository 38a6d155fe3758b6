using UnityEngine;

/// <summary>
/// Converts between world and avatar-local space and gives the avatar's head and root positions.
/// </summary>
public interface IAvatarSpace
{
    Vector3 ToLocalPosition(Vector3 worldPosition);

    Vector3 ToWorldPosition(Vector3 localPosition);

    Vector3 GetHeadPosition();

    Vector3 GetRootPosition();
}
