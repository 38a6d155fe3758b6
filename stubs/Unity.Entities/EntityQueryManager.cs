// Stand-in for Unity.Entities.EntityQueryManager: whether a chunk cache's match passes a query's filter,
// which the engine checks chunk by chunk: the match's chunk holds the filter's shared-component values.
namespace Unity.Entities
{
	internal static unsafe class EntityQueryManager
	{
		public static bool IsMatchingArchetype(MatchingArchetype* match, in EntityQueryFilter filter, MatchingArchetype** matchingArchetypes)
		{
			return filter.MatchesChunk(match->Chunk);
		}
	}
}
