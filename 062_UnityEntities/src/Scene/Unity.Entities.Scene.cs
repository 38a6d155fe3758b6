using System;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;

namespace Unity.Entities.Scene
{
    public static class EntityQuerySceneExtensions
	{
		/// <summary>
		/// Returns a default struct, so callers get no entities whatever the scene or allocator,
		/// and nothing is allocated.
		/// </summary>
		public static NativeArrayAsync<Entity> ToEntityArrayAsync(this EntityQuery query, SceneTag scene, Allocator allocator = Allocator.TempJob)
        => default(NativeArrayAsync<Entity>);

		public static NativeArray<Entity> ToEntityArray(this EntityQuery query, SceneTag scene, Allocator allocator = Allocator.TempJob)
        => default(NativeArray<Entity>);

		/// <summary>
		/// The returned scope only stores the query and its Dispose does nothing, so no filter is
		/// set or reset.
		/// </summary>
		public static EntityQuerySceneExtensions.QueryResetFilterScope FilterToScene(this EntityQuery query, SceneTag scene)
        => default(EntityQuerySceneExtensions.QueryResetFilterScope);

		/// <summary>
		/// Always 0, in line with the empty arrays the other queries return.
		/// </summary>
		public static int CalculateEntityCount(this EntityQuery query, SceneTag scene)
        => default(int);

        public struct QueryResetFilterScope : IDisposable
		{
			public QueryResetFilterScope(EntityQuery query)
            {
                this.query = query;
            }

			public void Dispose()
            {}

			private EntityQuery query;

			/// <summary>
			/// Static, so one value is shared by every scope instance rather than kept per query.
			/// </summary>
			private static bool isInScope;
		}
	}
}
namespace Unity.Entities.LinkedEntityGroupExtensions
{
    public static class EntityManagerLinkedEntityGroupExtensions
    {
        /// <summary>
        /// Always reports false with a default array, so callers always take the not-found branch.
        /// </summary>
        public static bool TryGetChildEntitySubArrayRO(this in EntityManager entityManager, Entity parentEntity, out NativeArray<Entity> childEntitySubArray)
        {
            childEntitySubArray = default(NativeArray<Entity>);
            return default(bool);
        }

        public static bool TryGetChildEntitySubArray(this in BufferFromEntity<LinkedEntityGroup> bufferFromEntity, Entity parentEntity, out NativeArray<Entity> childEntitySubArray)
	    {
		    childEntitySubArray = default(NativeArray<Entity>);
		    return default(bool);
	    }

	    public static bool TryGetChildEntitySubArray(this in DynamicBuffer<LinkedEntityGroup> buffer, out NativeArray<Entity> childEntitySubArray)
	    {
		    childEntitySubArray = default(NativeArray<Entity>);
		    return default(bool);
	    }

	    /// <summary>
	    /// Returns a default array, so callers see no child entities.
	    /// </summary>
	    public static NativeArray<Entity> GetChildEntitySubArray(this EntityManager entityManager, Entity parentEntity)
        => default(NativeArray<Entity>);

	    public static NativeArray<Entity> GetChildEntitySubArray(this BufferFromEntity<LinkedEntityGroup> bufferFromEntity, Entity parentEntity)
        => default(NativeArray<Entity>);

        public static NativeArray<Entity> GetChildEntitySubArray(this DynamicBuffer<LinkedEntityGroup> buffer)
        => default(NativeArray<Entity>);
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
        /// <summary>
        /// Readonly fields can be set only when the handle is constructed.
        /// </summary>
        internal readonly int m_TypeIndex;

        internal readonly uint m_GlobalSystemVersion;

        internal readonly bool m_IsReadOnly;

        internal readonly bool m_IsZeroSized;

        private readonly int m_Length;
    }

    /// <summary>
    /// Values combine by bitwise OR, one bit each; All sets every bit.
    /// </summary>
    [Flags]
	public enum CopyFlags
	{
	    CopyNativeArrayComponents = 1,
		CopyManagedComponents = 2,
		CopyBufferComponents = 4,
		RemapEntityRefs = 8,
		All = 15,
	}

	public interface IChunkChangeFilter
	{
		/// <summary>
		/// Implementers decide for each chunk whether it changed since lastSystemVersion.
		/// </summary>
		bool DidChange(ArchetypeChunk archetypeChunk, uint lastSystemVersion);
	}
}
