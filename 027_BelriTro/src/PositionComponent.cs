/*
 * ECS component storing a float3 position, three floats per entity.
 */
using Unity.Entities;
using Unity.Mathematics;

public struct PositionComponent : IComponentData
{
	public float3 Position;
}
