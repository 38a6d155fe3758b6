/*
 * ECS component storing one target Entity; a default value holds Entity.Null.
 */
using Unity.Entities;

public struct EntityReferenceComponent : IComponentData
{
	public Entity Target;
}
