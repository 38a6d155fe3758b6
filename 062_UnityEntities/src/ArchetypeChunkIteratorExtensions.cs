namespace Unity.Entities
{
    unsafe public static class ArchetypeChunkIteratorExtensions
    {
        /// <summary>
        /// Counts the entities of the chunks the query's filter (its shared-component values) and the
        /// change filter pass, against the query's required change version: the same chunks
        /// EntityQueryInJob's gathers copy.
        /// </summary>
        public static int CalculateEntityCount<T>(this ArchetypeChunkIterator iterator, T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            var matches = iterator.m_MatchingArchetypeList;
            var filter = matches.m_QueryData->Filter;
            int count = 0;
            for (int i = 0; i < matches.Length; ++i)
            {
                var archetype = matches.Ptr[i]->Archetype;
                for (int c = 0; c < archetype->ChunkCount; ++c)
                {
                    var chunk = archetype->GetChunk(c);
                    if (filter.MatchesChunk(chunk) && chunkChangeFilter.DidChange(new ArchetypeChunk(chunk, default), iterator.m_RequiredChangeVersion))
                        count += chunk->Count;
                }
            }
            return count;
        }
    }
}
