// Stand-in for Unity.Entities.EntityComponentStore: a world's entities and components on unmanaged
// memory. Each entity lives in a chunk of its archetype; moving it to another archetype copies the
// columns both share. Managed components and shared-component values live in a managed side store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
	internal unsafe struct EntityComponentStore
	{
		internal struct EntityInChunk
		{
			public Chunk* Chunk;
			public int IndexInChunk;
		}

		/// <summary>What the store keeps on the managed heap.</summary>
		internal sealed class ManagedSide
		{
			public readonly Dictionary<string, IntPtr> Archetypes = new Dictionary<string, IntPtr>();
			public readonly List<IntPtr> Queries = new List<IntPtr>();
			public readonly List<object> SharedValues = new List<object> { null };
			public readonly List<object> Objects = new List<object>();
			public readonly Stack<int> FreeObjects = new Stack<int>();
		}

		private EntityInChunk* m_EntityInChunk;
		private int* m_Versions;
		private int m_EntitiesCapacity;
		private int m_NextFreeEntity;
		private int m_ExclusiveTransactions;
		private GCHandle m_Managed;
		public uint GlobalSystemVersion;

		/// <summary>The largest entity table of any store so far.</summary>
		internal static int MaxEntitiesCapacity;

		public int EntitiesCapacity => m_EntitiesCapacity;

		internal ManagedSide Managed => (ManagedSide)m_Managed.Target;

		internal static EntityComponentStore* Create()
		{
			var store = (EntityComponentStore*)UnsafeUtility.Malloc(sizeof(EntityComponentStore), 16, Allocator.Persistent);
			*store = default;
			store->m_Managed = GCHandle.Alloc(new ManagedSide());
			store->GlobalSystemVersion = 1;
			store->m_NextFreeEntity = -1;
			return store;
		}

		internal static void Destroy(EntityComponentStore* store)
		{
			foreach (IntPtr query in store->Managed.Queries)
			{
				((EntityQueryData*)query)->MatchingArchetypes.Dispose();
			}
			foreach (IntPtr ptr in store->Managed.Archetypes.Values)
			{
				var archetype = (Archetype*)ptr;
				while (archetype->ChunkCount > 0)
				{
					Chunk* chunk = archetype->GetChunk(0);
					for (int i = chunk->Count - 1; i >= 0; i--)
					{
						store->RemoveFromChunk(chunk, i, true);
					}
				}
				archetype->Chunks.Dispose();
				archetype->Offsets.Dispose();
				UnsafeUtility.Free(archetype->Types, Allocator.Persistent);
				UnsafeUtility.Free(archetype, Allocator.Persistent);
			}
			store->m_Managed.Free();
			UnsafeUtility.Free(store->m_EntityInChunk, Allocator.Persistent);
			UnsafeUtility.Free(store->m_Versions, Allocator.Persistent);
			UnsafeUtility.Free(store, Allocator.Persistent);
		}

		public void AssertCanAdd(ref int entityCount, int addCount)
		{
			if (m_ExclusiveTransactions > 0)
			{
				throw new InvalidOperationException("The store is in an exclusive entity transaction.");
			}
			if ((long)entityCount + addCount > int.MaxValue)
			{
				throw new InvalidOperationException($"The store can't take {addCount} more entities.");
			}
		}

		public bool Exists(Entity entity)
		{
			return entity.Index >= 0 && entity.Index < m_EntitiesCapacity && m_Versions[entity.Index] == entity.Version && m_EntityInChunk[entity.Index].Chunk != null;
		}

		internal void AssertExists(Entity entity)
		{
			if (!Exists(entity))
			{
				throw new ArgumentException($"{entity} does not exist.");
			}
		}

		internal Chunk* GetChunk(Entity entity, out int indexInChunk)
		{
			AssertExists(entity);
			indexInChunk = m_EntityInChunk[entity.Index].IndexInChunk;
			return m_EntityInChunk[entity.Index].Chunk;
		}

		public bool HasComponent(Entity entity, int typeIndex)
		{
			return Exists(entity) && m_EntityInChunk[entity.Index].Chunk->Archetype->IndexOf(typeIndex) >= 0;
		}

		/// <summary>
		/// The cache argument is ignored here and in the RW lookup below, while Unity's store
		/// updates it so repeated lookups on one archetype can skip the type search.
		/// </summary>
		public byte* GetComponentDataWithTypeRO(Entity entity, int typeIndex, ref LookupCache cache)
		{
			Chunk* chunk = GetChunk(entity, out int index);
			int column = ColumnOf(chunk, typeIndex);
			return chunk->GetColumn(column) + index * chunk->Archetype->Types[column].SizeInChunk;
		}

		public byte* GetComponentDataWithTypeRW(Entity entity, int typeIndex, uint globalVersion, ref LookupCache cache)
		{
			Chunk* chunk = GetChunk(entity, out int index);
			int column = ColumnOf(chunk, typeIndex);
			chunk->ChangeVersions[column] = globalVersion;
			return chunk->GetColumn(column) + index * chunk->Archetype->Types[column].SizeInChunk;
		}

		private static int ColumnOf(Chunk* chunk, int typeIndex)
		{
			int column = chunk->Archetype->IndexOf(typeIndex);
			if (column < 0)
			{
				throw new ArgumentException($"The entity has no component of type {TypeManager.GetType(typeIndex).Name}.");
			}
			return column;
		}

		/// <summary>The archetype of these types (Entity is added; order and repeats don't matter).</summary>
		internal Archetype* GetOrCreateArchetype(IEnumerable<int> typeIndices)
		{
			int[] sorted = typeIndices.Append(TypeManager.EntityTypeIndex).Distinct()
				.OrderBy(t => t == TypeManager.EntityTypeIndex ? 0 : TypeManager.GetTypeInfo(t).Category == TypeManager.TypeCategory.ISharedComponentData ? 2 : 1)
				.ThenBy(t => t).ToArray();
			string key = string.Join(",", sorted);
			if (Managed.Archetypes.TryGetValue(key, out IntPtr existing))
			{
				return (Archetype*)existing;
			}
			var archetype = (Archetype*)UnsafeUtility.Malloc(sizeof(Archetype), 16, Allocator.Persistent);
			*archetype = default;
			archetype->TypesCount = sorted.Length;
			archetype->Types = (ComponentTypeInArchetype*)UnsafeUtility.Malloc(sizeof(ComponentTypeInArchetype) * sorted.Length, 16, Allocator.Persistent);
			archetype->Offsets = new UnsafeList<int>(sorted.Length);
			archetype->Chunks = new UnsafeList<IntPtr>(1);
			archetype->FirstSharedComponent = sorted.Length;
			int rowSize = 0;
			for (int i = 0; i < sorted.Length; i++)
			{
				var type = new ComponentTypeInArchetype(sorted[i]);
				archetype->Types[i] = type;
				rowSize += type.SizeInChunk;
				if (type.IsSharedComponent)
				{
					archetype->FirstSharedComponent = Math.Min(archetype->FirstSharedComponent, i);
					archetype->NumSharedComponents++;
				}
				if (type.IsBuffer)
				{
					archetype->NumBuffers++;
				}
			}
			archetype->ChunkCapacity = Math.Clamp(16 * 1024 / rowSize, 1, 1024);
			int offset = 0;
			for (int i = 0; i < sorted.Length; i++)
			{
				archetype->Offsets.Add(offset);
				offset += archetype->Types[i].SizeInChunk * archetype->ChunkCapacity;
			}
			fixed (EntityComponentStore* self = &this)
			{
				archetype->Store = self;
			}
			Managed.Archetypes.Add(key, (IntPtr)archetype);
			foreach (IntPtr query in Managed.Queries)
			{
				((EntityQueryData*)query)->AddIfMatching(archetype);
			}
			return archetype;
		}

		private Chunk* NewChunk(Archetype* archetype, int* sharedValues)
		{
			var chunk = (Chunk*)UnsafeUtility.Malloc(sizeof(Chunk), 16, Allocator.Persistent);
			*chunk = default;
			chunk->Archetype = archetype;
			chunk->Capacity = archetype->ChunkCapacity;
			int last = archetype->TypesCount - 1;
			long size = archetype->Offsets[last] + (long)archetype->Types[last].SizeInChunk * chunk->Capacity;
			chunk->Buffer = (byte*)UnsafeUtility.Malloc(size, 16, Allocator.Persistent);
			UnsafeUtility.MemClear(chunk->Buffer, size);
			chunk->SharedComponentValueArray = (int*)UnsafeUtility.Malloc(sizeof(int) * archetype->TypesCount, 16, Allocator.Persistent);
			chunk->ChangeVersions = (uint*)UnsafeUtility.Malloc(sizeof(uint) * archetype->TypesCount, 16, Allocator.Persistent);
			for (int i = 0; i < archetype->TypesCount; i++)
			{
				chunk->SharedComponentValueArray[i] = sharedValues == null ? 0 : sharedValues[i];
				chunk->ChangeVersions[i] = GlobalSystemVersion;
			}
			chunk->ListIndex = archetype->Chunks.Length;
			archetype->Chunks.Add((IntPtr)chunk);
			return chunk;
		}

		private static void FreeChunk(Chunk* chunk)
		{
			Archetype* archetype = chunk->Archetype;
			archetype->Chunks.RemoveAtSwapBack(chunk->ListIndex);
			if (chunk->ListIndex < archetype->Chunks.Length)
			{
				archetype->GetChunk(chunk->ListIndex)->ListIndex = chunk->ListIndex;
			}
			UnsafeUtility.Free(chunk->Buffer, Allocator.Persistent);
			UnsafeUtility.Free(chunk->SharedComponentValueArray, Allocator.Persistent);
			UnsafeUtility.Free(chunk->ChangeVersions, Allocator.Persistent);
			UnsafeUtility.Free(chunk, Allocator.Persistent);
		}

		private Chunk* ChunkWithRoom(Archetype* archetype, int* sharedValues)
		{
			for (int c = 0; c < archetype->ChunkCount; c++)
			{
				Chunk* chunk = archetype->GetChunk(c);
				bool same = chunk->Count < chunk->Capacity;
				for (int i = archetype->FirstSharedComponent; same && i < archetype->TypesCount; i++)
				{
					same = chunk->SharedComponentValueArray[i] == (sharedValues == null ? 0 : sharedValues[i]);
				}
				if (same)
				{
					return chunk;
				}
			}
			return NewChunk(archetype, sharedValues);
		}

		private Entity NewEntity()
		{
			if (m_NextFreeEntity < 0)
			{
				int capacity = Math.Max(m_EntitiesCapacity * 2, 64);
				var inChunk = (EntityInChunk*)UnsafeUtility.Malloc(sizeof(EntityInChunk) * capacity, 16, Allocator.Persistent);
				var versions = (int*)UnsafeUtility.Malloc(sizeof(int) * capacity, 16, Allocator.Persistent);
				if (m_EntityInChunk != null)
				{
					UnsafeUtility.MemCpy(inChunk, m_EntityInChunk, sizeof(EntityInChunk) * m_EntitiesCapacity);
					UnsafeUtility.MemCpy(versions, m_Versions, sizeof(int) * m_EntitiesCapacity);
					UnsafeUtility.Free(m_EntityInChunk, Allocator.Persistent);
					UnsafeUtility.Free(m_Versions, Allocator.Persistent);
				}
				for (int i = capacity - 1; i >= m_EntitiesCapacity; i--)
				{
					inChunk[i] = new EntityInChunk { IndexInChunk = m_NextFreeEntity };
					versions[i] = 1;
					m_NextFreeEntity = i;
				}
				m_EntityInChunk = inChunk;
				m_Versions = versions;
				m_EntitiesCapacity = capacity;
				MaxEntitiesCapacity = Math.Max(MaxEntitiesCapacity, capacity);
			}
			int index = m_NextFreeEntity;
			m_NextFreeEntity = m_EntityInChunk[index].IndexInChunk;
			return new Entity { Index = index, Version = m_Versions[index] };
		}

		/// <summary>Puts an entity at the end of a chunk; its columns are zero, its managed components null.</summary>
		private int AddToChunk(Chunk* chunk, Entity entity)
		{
			int index = chunk->Count++;
			m_EntityInChunk[entity.Index] = new EntityInChunk { Chunk = chunk, IndexInChunk = index };
			Archetype* archetype = chunk->Archetype;
			for (int i = 0; i < archetype->TypesCount; i++)
			{
				int size = archetype->Types[i].SizeInChunk;
				UnsafeUtility.MemClear(chunk->GetColumn(i) + index * size, size);
				if (archetype->Types[i].IsManagedComponent)
				{
					((int*)chunk->GetColumn(i))[index] = NewObjectSlot();
				}
				chunk->ChangeVersions[i] = GlobalSystemVersion;
			}
			((Entity*)chunk->Buffer)[index] = entity;
			return index;
		}

		private int NewObjectSlot()
		{
			ManagedSide managed = Managed;
			if (managed.FreeObjects.Count > 0)
			{
				return managed.FreeObjects.Pop();
			}
			managed.Objects.Add(null);
			return managed.Objects.Count - 1;
		}

		/// <summary>Takes an entity out of its chunk, moving the chunk's last entity into its place.</summary>
		private void RemoveFromChunk(Chunk* chunk, int index, bool releaseComponents)
		{
			Archetype* archetype = chunk->Archetype;
			int last = chunk->Count - 1;
			for (int i = 0; i < archetype->TypesCount; i++)
			{
				int size = archetype->Types[i].SizeInChunk;
				byte* column = chunk->GetColumn(i);
				if (releaseComponents && archetype->Types[i].IsBuffer)
				{
					BufferHeader.Destroy((BufferHeader*)(column + index * size));
				}
				if (releaseComponents && archetype->Types[i].IsManagedComponent)
				{
					int slot = ((int*)column)[index];
					if (slot >= 0)
					{
						Managed.Objects[slot] = null;
						Managed.FreeObjects.Push(slot);
					}
				}
				if (index != last)
				{
					UnsafeUtility.MemCpy(column + index * size, column + last * size, size);
				}
			}
			if (index != last)
			{
				m_EntityInChunk[((Entity*)chunk->Buffer)[index].Index].IndexInChunk = index;
			}
			chunk->Count--;
			if (chunk->Count == 0)
			{
				FreeChunk(chunk);
			}
		}

		internal Entity CreateEntity(Archetype* archetype)
		{
			Entity entity = NewEntity();
			AddToChunk(ChunkWithRoom(archetype, null), entity);
			return entity;
		}

		/// <summary>
		/// Moves an entity to another archetype (and, by column, shared values): the columns both
		/// archetypes hold come along, the others start zero; what is dropped is released.
		/// </summary>
		internal void Move(Entity entity, Archetype* archetype, int* sharedValues)
		{
			Chunk* src = GetChunk(entity, out int srcIndex);
			Chunk* dst = ChunkWithRoom(archetype, sharedValues);
			if (dst == src)
			{
				return;
			}
			int dstIndex = AddToChunk(dst, entity);
			Archetype* srcArchetype = src->Archetype;
			for (int i = 1; i < archetype->TypesCount; i++)
			{
				int column = srcArchetype->IndexOf(archetype->Types[i].TypeIndex);
				int size = archetype->Types[i].SizeInChunk;
				if (column < 0 || size == 0)
				{
					continue;
				}
				if (archetype->Types[i].IsManagedComponent)
				{
					Managed.FreeObjects.Push(((int*)dst->GetColumn(i))[dstIndex]);
				}
				byte* from = src->GetColumn(column) + srcIndex * size;
				UnsafeUtility.MemCpy(dst->GetColumn(i) + dstIndex * size, from, size);
				if (archetype->Types[i].IsManagedComponent || archetype->Types[i].IsBuffer)
				{
					// The dropped-component release below must not free what moved along.
					UnsafeUtility.MemClear(from, size);
					if (archetype->Types[i].IsManagedComponent)
					{
						*(int*)from = -1;
					}
				}
			}
			RemoveFromChunk(src, srcIndex, true);
			m_EntityInChunk[entity.Index] = new EntityInChunk { Chunk = dst, IndexInChunk = dstIndex };
		}

		/// <summary>The index of a shared-component value in this store (0 for the default value).</summary>
		internal int SharedValueIndex(object value)
		{
			if (value == null || value.Equals(Activator.CreateInstance(value.GetType())))
			{
				return 0;
			}
			List<object> values = Managed.SharedValues;
			int index = values.FindIndex(v => v != null && v.Equals(value));
			if (index < 0)
			{
				values.Add(value);
				index = values.Count - 1;
			}
			return index;
		}

		internal object GetSharedValue(int index, Type type)
		{
			return index == 0 ? Activator.CreateInstance(type) : Managed.SharedValues[index];
		}

		public int GetArchetypeChunkCount(NativeArray<Entity> entities)
		{
			var chunks = new HashSet<IntPtr>();
			foreach (Entity entity in entities)
			{
				chunks.Add((IntPtr)GetChunk(entity, out _));
			}
			return chunks.Count;
		}

		/// <summary>The chunks of these entities, each once, in the order the entities first name them.</summary>
		public void GetArchetypeChunks(NativeArray<Entity> entities, NativeArray<ArchetypeChunk> chunks)
		{
			var seen = new HashSet<IntPtr>();
			int count = 0;
			foreach (Entity entity in entities)
			{
				Chunk* chunk = GetChunk(entity, out _);
				if (seen.Add((IntPtr)chunk))
				{
					chunks[count++] = new ArchetypeChunk(chunk, default);
				}
			}
		}

		/// <summary>
		/// Makes in this store one new chunk per source chunk (of another store or this one), holding
		/// as many new entities, with the source's plain component data; buffers start empty and managed
		/// components null until they are cloned.
		/// </summary>
		public NativeArray<ArchetypeChunk> AllocateChunks(NativeArray<ArchetypeChunk> srcChunks)
		{
			var dstChunks = new NativeArray<ArchetypeChunk>(srcChunks.Length, Allocator.Temp);
			for (int c = 0; c < srcChunks.Length; c++)
			{
				Chunk* src = srcChunks[c].m_Chunk;
				Archetype* srcArchetype = src->Archetype;
				var types = new int[srcArchetype->TypesCount];
				for (int i = 0; i < types.Length; i++)
				{
					types[i] = srcArchetype->Types[i].TypeIndex;
				}
				Archetype* archetype = GetOrCreateArchetype(types);
				Chunk* dst = NewChunk(archetype, null);
				for (int e = 0; e < src->Count; e++)
				{
					AddToChunk(dst, NewEntity());
				}
				for (int i = 1; i < archetype->TypesCount; i++)
				{
					if (!archetype->Types[i].IsBuffer && !archetype->Types[i].IsManagedComponent)
					{
						UnsafeUtility.MemCpy(dst->GetColumn(i), src->GetColumn(i), (long)src->Count * archetype->Types[i].SizeInChunk);
					}
				}
				dstChunks[c] = new ArchetypeChunk(dst, default);
			}
			return dstChunks;
		}

		/// <summary>This store's index for the shared value that srcValue names in the source chunk's store.</summary>
		public int InstantiateSharedComponentDataNonDefault(int srcValue, Chunk* srcChunk)
		{
			EntityComponentStore* srcStore = srcChunk->Archetype->Store;
			return srcValue == 0 ? 0 : SharedValueIndex(srcStore->Managed.SharedValues[srcValue]);
		}

		public void SetSharedComponentDataValueNonDefaultNoChecks(ArchetypeChunk chunk, int indexInArchetype, int value)
		{
			chunk.m_Chunk->SharedComponentValueArray[indexInArchetype] = value;
		}

		/// <summary>The stand-in keeps no entity names, so every chunk's names are empty.</summary>
		public int GetNameLength(ArchetypeChunk chunk) => 0;

		public void AllocateName(ArchetypeChunk chunk, int length)
		{
		}

		public void CopyName(ArchetypeChunk srcChunk, ArchetypeChunk dstChunk)
		{
		}

		internal object GetManagedObject(Chunk* chunk, int column, int index) => Managed.Objects[((int*)chunk->GetColumn(column))[index]];

		internal void SetManagedObject(Chunk* chunk, int column, int index, object value) => Managed.Objects[((int*)chunk->GetColumn(column))[index]] = value;

		public EntityComponentStore* BeginExclusiveEntityTransaction()
		{
			m_ExclusiveTransactions++;
			fixed (EntityComponentStore* self = &this)
			{
				return self;
			}
		}

		public void EndExclusiveEntityTransaction()
		{
			m_ExclusiveTransactions--;
		}

		/// <summary>Takes the entity out of its chunk and frees its index (its version goes up).</summary>
		internal void DestroyEntity(Entity entity)
		{
			Chunk* chunk = GetChunk(entity, out int index);
			RemoveFromChunk(chunk, index, true);
			m_Versions[entity.Index]++;
			m_EntityInChunk[entity.Index] = new EntityInChunk { IndexInChunk = m_NextFreeEntity };
			m_NextFreeEntity = entity.Index;
		}
	}
}
