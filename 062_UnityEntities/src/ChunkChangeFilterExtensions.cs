/*
 * Builds chunk change filters that pass a chunk when any of several component types changed, and
 * counts the entities of a query that such a filter lets through or tests whether there are none.
 * Each ChunkFilterAnyChanged overload asks the EntityManager for one read-only dynamic type handle
 * per type argument and hands them, in type-argument order, to the matching filter struct. The
 * query helpers go through EntityQueryInJob, whose chunk iterator does the counting.
 */
using Unity.Collections;
using Unity.Jobs;
using Unity.Jobs.LowLevel.Unsafe;

namespace Unity.Entities
{
    /// <summary>
    /// The ChunkFilterAnyChanged overloads build a filter that passes chunks where any of T1..Tn
    /// changed.
    /// </summary>
    unsafe public static class ChunkChangeFilterExtensions
    {
        /// <summary>
        /// Each handle is requested with read-only access at call time, and the handles reach the
        /// filter in type-argument order, T1 first.
        /// </summary>
        public static ChunkFilterAnyOf2ComponentsChanged
            ChunkFilterAnyChanged<T1, T2>(this EntityManager entityManager)
        {
            return new ChunkFilterAnyOf2ComponentsChanged(
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T1>()),
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T2>()));
        }

        public static ChunkFilterAnyOf3ComponentsChanged
            ChunkFilterAnyChanged<T1, T2, T3>(this EntityManager entityManager)
        {
            return new ChunkFilterAnyOf3ComponentsChanged(
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T1>()),
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T2>()),
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T3>()));
        }

        public static ChunkFilterAnyOf5ComponentsChanged
            ChunkFilterAnyChanged<T1, T2, T3, T4, T5>(this EntityManager entityManager)
        {
            return new ChunkFilterAnyOf5ComponentsChanged(
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T1>()),
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T2>()),
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T3>()),
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T4>()),
                entityManager.GetDynamicComponentTypeHandle(ComponentType.ReadOnly<T5>()));
        }

        /// <summary>
        /// Converts the query to its job-side view with UseInJob, then counts the entities in the
        /// chunks the filter passes; a filter that passes no chunk gives 0.
        /// </summary>
        public static int CalculateEntityCount<T>(this EntityQuery query,
            T chunkChangeFilter) where T : struct, IChunkChangeFilter
        {
            return query.UseInJob().CalculateEntityCount(chunkChangeFilter);
        }
        /// <summary>
        /// Returns the count as well as the emptiness test, so a caller that needs both counts only
        /// once.
        /// </summary>
        public static bool IsEmpty<T>(this EntityQuery query, T chunkChangeFilter, out int count) where T : struct, IChunkChangeFilter
        {
            count = query.CalculateEntityCount(chunkChangeFilter);
            return count == 0;
        }

        /// <summary>
        /// Same test for the job-side view; here CalculateEntityCount resolves to the
        /// EntityQueryInJob instance method.
        /// </summary>
        public static bool IsEmpty<T>(this EntityQueryInJob query, T chunkChangeFilter, out int count) where T : struct, IChunkChangeFilter
        {
            count = query.CalculateEntityCount(chunkChangeFilter);
            return count == 0;
        }
    }
}
