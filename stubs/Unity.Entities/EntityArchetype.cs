// Stand-in for Unity.Entities.EntityArchetype: a handle on an archetype of a world's store.
namespace Unity.Entities
{
	public unsafe struct EntityArchetype
	{
		internal Archetype* Archetype;
	}
}
