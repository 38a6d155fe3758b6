/*
 * ECS component recording one parent Entity handle for the owning entity.
 */
using Unity.Entities;

public struct ParentLinkComponent : IComponentData
{
	public Entity Parent;
}
