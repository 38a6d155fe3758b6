/*
 * ECS component storing a float3 velocity, one vector per entity.
 */
using Unity.Entities;
using Unity.Mathematics;

public struct VelocityComponent : IComponentData
{
	public float3 Velocity;
}
