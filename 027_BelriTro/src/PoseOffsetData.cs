using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// ECS component with an offset and a rotation. TransformPoint rotates a point, then adds the
/// offset.
/// </summary>
public struct PoseOffsetData : IComponentData
{
    public float3 Offset;
    public quaternion Rotation;

    public static readonly ComponentDefault<PoseOffsetData> Default = new ComponentDefault<PoseOffsetData>();

    public float3 TransformPoint(float3 point)
    {
        return math.mul(Rotation, point) + Offset;
    }
}
