// Stand-in for Unity.Entities.ArchetypeManager: which types count when archetypes are compared (all
// but Entity, which every archetype holds).
namespace Unity.Entities
{
	internal static class ArchetypeManager
	{
		public static bool ShouldProcessTypeIndex(int typeIndex) => typeIndex != TypeManager.EntityTypeIndex;
	}
}
