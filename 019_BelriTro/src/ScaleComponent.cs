using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// A cached per-axis scale.
/// </summary>
public struct ScaleComponent : IComponentData
{
	public float3 Value;
}
