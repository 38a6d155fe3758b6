/*
 * Counts chunks for a query by walking its matching archetypes, skipping those the query's filter
 * rejects, and summing each remaining archetype's ChunkCount.
 */
namespace Unity.Entities
{
    public static class EntityQueryArchetypeExtensions
    {
        public static unsafe int CalculateArchetypeCount(this EntityQuery query)
        {
            return CalculateArchetypeCount(ref query.__impl->_QueryData->MatchingArchetypes, ref query.__impl->_Filter);
        }

        static unsafe int CalculateArchetypeCount(ref UnsafeMatchingArchetypePtrList matchingArchetypes, ref EntityQueryFilter filter)
        {
            var count = 0;
            for (int i = 0; i < matchingArchetypes.Length; ++i)
            {
                var match = matchingArchetypes.Ptr[i];
                var match_archtype = match->Archetype;

                if (!filter.MatchesFilter(match_archtype))
                    continue;

                // Adds chunks, not one per archetype; e.g. two passing archetypes with 3 and 5
                // chunks give 8.
                count += match->Archetype->ChunkCount;
            }

            return count;
        }
    }
}
