namespace Unity.Entities
{
    unsafe public static class ArchetypeChunkIteratorExtensions
    {
        /// <summary>
        /// Counts the entities of the chunks the change filter passes, against the query's required
        /// change version: the same chunks EntityQueryInJob's gathers copy.
        /// </summary>
        public static int CalculateEntityCount<T>(this ArchetypeChunkIterator iterator, T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            var matches = iterator.m_MatchingArchetypeList;
            int count = 0;
            for (int i = 0; i < matches.Length; ++i)
            {
                var archetype = matches.Ptr[i]->Archetype;
                for (int c = 0; c < archetype->ChunkCount; ++c)
                {
                    var chunk = archetype->GetChunk(c);
                    if (chunkChangeFilter.DidChange(new ArchetypeChunk(chunk, default), iterator.m_RequiredChangeVersion))
                        count += chunk->Count;
                }
            }
            return count;
        }
    }
}
