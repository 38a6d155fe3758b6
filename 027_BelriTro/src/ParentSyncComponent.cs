/*
 * ECS component carrying a ParentSyncMode; a default instance holds value 0.
 */
using Unity.Entities;

public struct ParentSyncComponent : IComponentData
{
	public ParentSyncMode Mode;
}
