using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// A cached uniform scale.
/// </summary>
public struct UniformScaleComponent : IComponentData
{
	public float Value;
}
