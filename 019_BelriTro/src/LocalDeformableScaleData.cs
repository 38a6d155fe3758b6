using Unity.Entities;
using Unity.Mathematics;

/// <summary>
/// Per-axis scale relative to the parent, applied on top of the uniform scale.
/// </summary>
public struct LocalDeformableScaleData : IComponentData
{
	public float3 localDeformableScale;
}
