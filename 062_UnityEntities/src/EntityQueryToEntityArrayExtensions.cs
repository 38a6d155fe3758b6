/*
 * Adds shorthand for collecting a query's entities: a TempJob array the caller must dispose, or
 * that array wrapped in a NativeArrayAsync with a default job handle.
 */
using Unity.Collections;

namespace Unity.Entities
{
    public static class EntityQueryToEntityArrayExtensions
    {
        public static NativeArray<Entity> ToEntityArray(this EntityQuery entityQuery)
        {
            NativeArray<Entity> result = entityQuery.ToEntityArray(Allocator.TempJob);
            return result;
        }
        
        public static NativeArrayAsync<Entity> ToEntityArrayAsync(this EntityQuery query, Allocator allocator = Allocator.TempJob)
        {
            return new NativeArrayAsync<Entity>(query.ToEntityArray(allocator), default);
        }
    }
}
