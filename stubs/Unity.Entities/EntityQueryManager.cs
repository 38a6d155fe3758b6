// Stand-in for Unity.Entities.EntityQueryManager: whether a matching archetype passes a query's filter.
namespace Unity.Entities
{
	internal static unsafe class EntityQueryManager
	{
		public static bool IsMatchingArchetype(MatchingArchetype* match, in EntityQueryFilter filter, MatchingArchetype** matchingArchetypes)
		{
			return filter.MatchesFilter(match->Archetype);
		}
	}
}
