using System;
using UnityEngine;

namespace BelriTro.Core.DataStructures;

/// <summary>
/// A position and rotation saved together, such as where a camera stands.
/// </summary>
[Serializable]
public struct ReferencePoint
{
    public Vector3 Position;
    public Quaternion Rotation;

    public ReferencePoint(Vector3 position, Quaternion rotation)
    {
        Position = position;
        Rotation = rotation;
    }
}
