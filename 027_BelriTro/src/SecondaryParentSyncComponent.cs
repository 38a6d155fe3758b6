/*
 * Second ParentSyncMode holder, a distinct type so one entity can carry both settings.
 */
using Unity.Entities;

public struct SecondaryParentSyncComponent : IComponentData
{
	public ParentSyncMode Mode;
}
