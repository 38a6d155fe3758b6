using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// A cached pose.
/// </summary>
public struct PoseComponent : IComponentData
{
	public float3 Position;

	public quaternion Rotation;
}
