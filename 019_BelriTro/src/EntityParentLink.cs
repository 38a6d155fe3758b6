/*
 * Records an entity together with its parent reference before and after a parent change.
 */
using Unity.Entities;
using Il2CppDummyDll;

public struct EntityParentLink
{
	public Entity Owner;

	public ParentReference OldValue;

	public ParentReference NewValue;
}
