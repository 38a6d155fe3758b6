/*
 * Scopes entity queries to one scene by setting a shared-component filter on the query and
 * clearing it through a disposable struct, so counting and array extraction happen with the filter
 * active only inside a using block. It also exposes a parent's linked children as a view over its
 * LinkedEntityGroup buffer, reachable from an EntityManager, a BufferFromEntity lookup or the
 * buffer itself. Each Get variant delegates to the matching Try variant.
 */
using System;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;

namespace Unity.Entities.Scene
{
    public static class EntityQuerySceneExtensions
	{
		/// <summary>
		/// The entities of the query that belong to the scene.
		/// </summary>
		public static NativeArrayAsync<Entity> ToEntityArrayAsync(this EntityQuery query, SceneTag scene, Allocator allocator = Allocator.TempJob)
        => new NativeArrayAsync<Entity>(query.ToEntityArray(scene, allocator), default);

		public static NativeArray<Entity> ToEntityArray(this EntityQuery query, SceneTag scene, Allocator allocator = Allocator.TempJob)
        {
            // The using block resets the filter even if extraction throws; without it the query
            // would stay filtered to this scene for later callers.
            using (query.FilterToScene(scene))
                return query.ToEntityArray(allocator);
        }

		/// <summary>
		/// Filters the query to the scene's entities until the returned scope is disposed, which
		/// resets the query's filter.
		/// </summary>
		public static EntityQuerySceneExtensions.QueryResetFilterScope FilterToScene(this EntityQuery query, SceneTag scene)
        {
            // Dispose calls ResetFilter, which clears every filter on the query, including any set
            // before this call, rather than restoring them.
            query.SetSharedComponentFilter(scene);
            return new EntityQuerySceneExtensions.QueryResetFilterScope(query);
        }

		public static int CalculateEntityCount(this EntityQuery query, SceneTag scene)
        {
            // Same pattern as ToEntityArray: the count is taken while the scene filter is active.
            using (query.FilterToScene(scene))
                return query.CalculateEntityCount();
        }

        public struct QueryResetFilterScope : IDisposable
		{
			public QueryResetFilterScope(EntityQuery query)
            {
                // The stored query is what Dispose clears, so the scope must be created from the
                // same query that was filtered.
                this.query = query;
            }

			public void Dispose()
            {
                query.ResetFilter();
            }

			private EntityQuery query;

			private static bool isInScope;
		}
	}
}
namespace Unity.Entities.LinkedEntityGroupExtensions
{
    public static class EntityManagerLinkedEntityGroupExtensions
    {
        /// <summary>
        /// The children are the parent's LinkedEntityGroup minus its first element (the parent
        /// itself); false, with a default array, when the parent has no group.
        /// </summary>
        public static bool TryGetChildEntitySubArrayRO(this in EntityManager entityManager, Entity parentEntity, out NativeArray<Entity> childEntitySubArray)
        {
            // A parent without the component yields false and a default array, without a buffer
            // lookup.
            if (entityManager.HasComponent<LinkedEntityGroup>(parentEntity))
                return entityManager.GetBuffer<LinkedEntityGroup>(parentEntity).TryGetChildEntitySubArray(out childEntitySubArray);
            childEntitySubArray = default(NativeArray<Entity>);
            return false;
        }

        public static bool TryGetChildEntitySubArray(this in BufferFromEntity<LinkedEntityGroup> bufferFromEntity, Entity parentEntity, out NativeArray<Entity> childEntitySubArray)
	    {
		    // Mirrors the EntityManager path, using the lookup's own existence check before
		    // indexing.
		    if (bufferFromEntity.HasComponent(parentEntity))
			    return bufferFromEntity[parentEntity].TryGetChildEntitySubArray(out childEntitySubArray);
		    childEntitySubArray = default(NativeArray<Entity>);
		    return false;
	    }

	    public static bool TryGetChildEntitySubArray(this in DynamicBuffer<LinkedEntityGroup> buffer, out NativeArray<Entity> childEntitySubArray)
	    {
		    // An uncreated or empty buffer has no parent element to skip, so no sub-array can be
		    // taken. A buffer of length 1 passes and yields true with an empty array.
		    if (!buffer.IsCreated || buffer.Length == 0)
		    {
			    childEntitySubArray = default(NativeArray<Entity>);
			    return false;
		    }
		    // Example: buffer [P, A, B] of length 3 gives GetSubArray(1, 2) = [A, B]. Both
		    // GetSubArray and Reinterpret view the buffer's memory rather than copy it, so the
		    // result is valid only while the buffer is neither resized nor freed.
		    childEntitySubArray = buffer.AsNativeArray().GetSubArray(1, buffer.Length - 1).Reinterpret<Entity>();
		    return true;
	    }

	    /// <summary>
	    /// A default array when the parent has no group.
	    /// </summary>
	    public static NativeArray<Entity> GetChildEntitySubArray(this EntityManager entityManager, Entity parentEntity)
        {
            // The bool result is ignored; on failure the out value is a default array whose
            // IsCreated is false, which callers can check.
            entityManager.TryGetChildEntitySubArrayRO(parentEntity, out var children);
            return children;
        }

	    public static NativeArray<Entity> GetChildEntitySubArray(this BufferFromEntity<LinkedEntityGroup> bufferFromEntity, Entity parentEntity)
        {
            bufferFromEntity.TryGetChildEntitySubArray(parentEntity, out var children);
            return children;
        }

        public static NativeArray<Entity> GetChildEntitySubArray(this DynamicBuffer<LinkedEntityGroup> buffer)
        {
            buffer.TryGetChildEntitySubArray(out var children);
            return children;
        }
	}
}
namespace Unity.Entities
{
	public struct ArchetypeIterator
	{
		private ArchetypeChunkIterator iterator;

		private unsafe Archetype* lastArchetype;
	}

    [NativeContainer]
    [NativeContainerSupportsMinMaxWriteRestriction]
    public struct ComponentTypeHandle
    {
        internal readonly int m_TypeIndex;

        internal readonly uint m_GlobalSystemVersion;

        internal readonly bool m_IsReadOnly;

        internal readonly bool m_IsZeroSized;

        private readonly int m_Length;
    }

    /// <summary>
    /// Values combine by bitwise OR. All equals CopyManagedComponents | CopyBufferComponents, and
    /// CopyNativeArrayComponents is zero, so it adds no bit.
    /// </summary>
    [Flags]
	public enum CopyFlags
	{
	    /// <summary>
	    /// Because this value is zero, HasFlag(CopyNativeArrayComponents) is true for every
	    /// CopyFlags value.
	    /// </summary>
	    CopyNativeArrayComponents = 0,
		CopyManagedComponents = 1,
		CopyBufferComponents = 2,
		RemapEntityRefs = 3,
		All = 3,
	}

	public interface IChunkChangeFilter
	{
		bool DidChange(ArchetypeChunk archetypeChunk, uint lastSystemVersion);
	}
}
