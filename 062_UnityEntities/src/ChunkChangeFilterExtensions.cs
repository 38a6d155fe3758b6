using Unity.Collections;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;

namespace Unity.Entities
{
    /// <summary>
    /// The ChunkFilterAnyChanged overloads pick a filter struct by arity only. T1..T5 are not used,
    /// so the component types are not passed into the returned value.
    /// </summary>
    unsafe public static class ChunkChangeFilterExtensions
    {
        public static ChunkFilterAnyOf2ComponentsChanged
            ChunkFilterAnyChanged<T1, T2>(this EntityManager entityManager)
        {
            return default(ChunkFilterAnyOf2ComponentsChanged);
        }

        public static ChunkFilterAnyOf3ComponentsChanged
            ChunkFilterAnyChanged<T1, T2, T3>(this EntityManager entityManager)
        {
            return default(ChunkFilterAnyOf3ComponentsChanged);
        }

        public static ChunkFilterAnyOf5ComponentsChanged
            ChunkFilterAnyChanged<T1, T2, T3, T4, T5>(this EntityManager entityManager)
        {
            return default(ChunkFilterAnyOf5ComponentsChanged);
        }

        /// <summary>
        /// Counts through the in-job view, so the query's own filter and the given chunk change
        /// filter both apply.
        /// </summary>
        public static int CalculateEntityCount<T>(this EntityQuery query,
            T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            return query.UseInJob().CalculateEntityCount(chunkChangeFilter);
        }
        /// <summary>
        /// count is set even when the query is not empty, so callers can test and size in one call.
        /// </summary>
        public static bool IsEmpty<T>(this EntityQuery query, T chunkChangeFilter, out int count) where T : struct, IChunkChangeFilter
        {
            count = query.CalculateEntityCount(chunkChangeFilter);
            return count == 0;
        }

        public static bool IsEmpty<T>(this EntityQueryInJob query, T chunkChangeFilter, out int count) where T : struct, IChunkChangeFilter
        {
            count = query.CalculateEntityCount(chunkChangeFilter);
            return count == 0;
        }
    }
}
