using UnityEngine;

public struct PoseTransform
{
    /// <summary>
    /// Matches the constructor's default scale argument, so a pose built without a scale keeps unit
    /// size.
    /// </summary>
    private const float DEFAULT_SCALE = 1f;

    public Vector3 Position;

    public Quaternion Rotation;

    /// <summary>
    /// A single float, so scale is uniform on all three axes.
    /// </summary>
    public float Scale;

    /// <summary>
    /// Creates an instance of <see cref="PoseTransform"/>.
    /// </summary>
    public PoseTransform(Vector3 position, Quaternion rotation, float scale = 1f)
    {
        Position = position;
        Rotation = rotation;
        Scale = scale;
    }

    public static PoseTransform Combine(PoseTransform first, PoseTransform second)
    {
        return default(PoseTransform);
    }

    public static PoseTransform FromTuple((Vector3 position, Quaternion rotation, float scale) tuple)
    {
        return default(PoseTransform);
    }

    public static PoseTransform FromMatrix(Matrix4x4 transformation)
    {
        return default(PoseTransform);
    }

    public Matrix4x4 Matrix => default(Matrix4x4);

    public EventMetadata Placement => default(EventMetadata);

    public PoseTransform ApplyMatrix(Matrix4x4 matrix)
    {
        return default(PoseTransform);
    }

    public static PoseTransform FromPosition(Vector3 position)
    {
        return default(PoseTransform);
    }

    /// <summary>
    /// Marked readonly, so calling it on a readonly field or an in parameter does not force a
    /// defensive copy.
    /// </summary>
    public readonly Frame ToFrame()
    {
        return default(Frame);
    }
}

public static class TransformExtensions
{
    /// <summary>
    /// The receiver is passed by reference with in, which avoids copying the Frame struct on each
    /// call.
    /// </summary>
    public static PoseTransform ToPose(this in Frame receiver)
    {
        return default(PoseTransform);
    }
}
