/*
 * Internal system-state component naming an owner Entity; it persists past entity destruction
 * until removed.
 */
using Unity.Entities;

internal struct StateEntityLinkComponent : ISystemStateComponentData, IComponentData
{
	public Entity Owner;
}
