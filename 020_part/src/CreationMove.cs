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

    /// <summary>
    /// The pose second taken in the space of first: first.Matrix * second.Matrix.
    /// </summary>
    public static PoseTransform Combine(PoseTransform first, PoseTransform second)
    {
        return new PoseTransform(first.Position + first.Rotation * (second.Position * first.Scale), first.Rotation * second.Rotation, first.Scale * second.Scale);
    }

    public static PoseTransform FromTuple((Vector3 position, Quaternion rotation, float scale) tuple)
    {
        return new PoseTransform(tuple.position, tuple.rotation, tuple.scale);
    }

    /// <summary>
    /// The pose of a TRS matrix; the scale is the length of its first axis.
    /// </summary>
    public static PoseTransform FromMatrix(Matrix4x4 transformation)
    {
        return new PoseTransform(transformation.GetPosition(), transformation.rotation, transformation.lossyScale.x);
    }

    public Matrix4x4 Matrix => Matrix4x4.TRS(Position, Rotation, Vector3.one * Scale);

    public EventMetadata Placement => default(EventMetadata);

    /// <summary>
    /// This pose moved by matrix: FromMatrix(matrix * Matrix).
    /// </summary>
    public PoseTransform ApplyMatrix(Matrix4x4 matrix)
    {
        return FromMatrix(matrix * Matrix);
    }

    public static PoseTransform FromPosition(Vector3 position)
    {
        return new PoseTransform(position, Quaternion.identity, DEFAULT_SCALE);
    }

    /// <summary>
    /// Marked readonly, so calling it on a readonly field or an in parameter does not force a
    /// defensive copy.
    /// </summary>
    public readonly Frame ToFrame()
    {
        return new Frame { Position = Position, Rotation = Rotation, Scale = Scale };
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
        return new PoseTransform(receiver.Position, receiver.Rotation, receiver.Scale);
    }
}
