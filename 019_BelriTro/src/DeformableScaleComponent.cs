using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// A cached deformable scale.
/// </summary>
public struct DeformableScaleComponent : IComponentData
{
	public float3 Value;
}
