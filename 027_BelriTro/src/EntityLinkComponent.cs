/*
 * ECS component holding a single Entity handle that points at another entity.
 */
using Unity.Entities;

public struct EntityLinkComponent : IComponentData
{
	public Entity Link;
}
