// Stand-in for Unity.Entities.EntityRemapUtility: a table from source entities (by index and
// version) to their copies, and the remapping of the Entity fields of component data.
using Unity.Collections;

namespace Unity.Entities
{
	public static unsafe class EntityRemapUtility
	{
		public struct EntityRemapInfo
		{
			public int SourceVersion;
			public Entity Target;
		}

		/// <summary>A table with a row for every entity index any world has made so far.</summary>
		public static NativeArray<EntityRemapInfo> CreateEntityRemapArray(Allocator allocator)
		{
			return new NativeArray<EntityRemapInfo>(EntityComponentStore.MaxEntitiesCapacity, allocator);
		}

		public static void AddEntityRemapping(ref NativeArray<EntityRemapInfo> remapping, Entity source, Entity target)
		{
			remapping[source.Index] = new EntityRemapInfo { SourceVersion = source.Version, Target = target };
		}

		/// <summary>The copy of an entity; Entity.Null for an entity that was not copied.</summary>
		public static Entity RemapEntity(ref NativeArray<EntityRemapInfo> remapping, Entity source)
		{
			if (source.Index >= 0 && source.Index < remapping.Length && remapping[source.Index].SourceVersion == source.Version)
			{
				return remapping[source.Index].Target;
			}
			return Entity.Null;
		}
	}
}
