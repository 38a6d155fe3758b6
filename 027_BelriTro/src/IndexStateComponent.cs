/*
 * System-state component holding an int index; it outlives DestroyEntity until explicitly removed.
 */
using Unity.Entities;

public struct IndexStateComponent : ISystemStateComponentData, IComponentData
{
	public int Index;
}
