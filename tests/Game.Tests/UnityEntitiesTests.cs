/*
 * Tests the game's helpers around Unity.Entities: chunk change filters, copying entities into
 * another world with their entity references remapped, async wrappers that pair a container with
 * its JobHandle, sorted component type sets, buffer, shared and managed-object helpers, and
 * queries filtered to a scene. Each test makes its own World and disposes it at the end through
 * using.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Unity.Collections;
using Unity.Entities;
using Unity.Entities.LinkedEntityGroupExtensions;
using Unity.Entities.Scene;
using Unity.Jobs;
using Xunit;

public class UnityEntitiesTests
{
	/// <summary>
	/// DisableAutoCreation keeps the world from building this system on its own; the test creates
	/// it with GetOrCreateSystem and calls Update by hand.
	/// </summary>
	[DisableAutoCreation]
	public class ChangedValuesSystem : Unity.Entities.SystemBase
	{
		/// <summary>
		/// The IntValueData values of the chunks that passed the change filter on the last Update.
		/// </summary>
		public int[] Changed;

		private EntityQuery query;

		protected override void OnCreate()
		{
			query = GetEntityQuery(typeof(IntValueData));
		}

		protected override void OnUpdate()
		{
			// A chunk passes when its IntValueData or FloatValueData was written after this system
			// last ran.
			var filter = EntityManager.ChunkFilterAnyChanged<IntValueData, FloatValueData>();
			using NativeArray<IntValueData> values = query.UseInJob().ToComponentDataArray(EntityManager.GetComponentTypeHandle<IntValueData>(true), filter, Allocator.Temp);
			Changed = values.Select(v => v.Value).ToArray();
		}
	}

	[Fact]
	public void ChangeFilterPassesOnlyChunksWrittenSince()
	{
		using var world = new Unity.Entities.World("Changes");
		EntityManager manager = world.EntityManager;
		var system = world.GetOrCreateSystem<ChangedValuesSystem>();
		// The two entities have different archetypes, so they sit in separate chunks and the
		// filter can pass one without the other.
		Entity plain = manager.CreateEntity(typeof(IntValueData));
		Entity both = manager.CreateEntity(typeof(IntValueData), typeof(FloatValueData));
		manager.SetComponentData(plain, IntValueData.FromInt(1));
		manager.SetComponentData(both, IntValueData.FromInt(2));

		// On the first run every chunk is new, so both values come back.
		system.Update();
		Assert.Equal(new[] { 1, 2 }, system.Changed.OrderBy(v => v));

		// Updating a system group between the runs moves the world's version on, so the next write
		// is stamped after this system's last run.
		world.GetOrCreateSystem<SimulationSystemGroup>().Update();
		manager.SetComponentData(both, IntValueData.FromInt(5));
		system.Update();
		// Only the chunk of the entity written again passes, giving 5.
		Assert.Equal(new[] { 5 }, system.Changed);

		// No writes since the last run, so the result is empty.
		system.Update();
		Assert.Empty(system.Changed);
	}

	[Fact]
	public void CopyIntoAnotherWorldGivesEqualEntitiesWithRemappedReferences()
	{
		using var source = new Unity.Entities.World("Source");
		using var destination = new Unity.Entities.World("Destination");
		// The destination already holds an entity, so the copies cannot simply keep their source
		// indexes, and a reference left unremapped would show up in the asserts.
		destination.EntityManager.CreateEntity(typeof(IntValueData));
		EntityManager manager = source.EntityManager;
		Entity[] originals = Enumerable.Range(0, 3).Select(_ => manager.CreateEntity(typeof(IntValueData), typeof(ParentEntityData))).ToArray();
		for (int i = 0; i < originals.Length; i++)
		{
			manager.SetComponentData(originals[i], IntValueData.FromInt(100 + i));
			// Every entity, originals[0] included, refers to originals[0], both in this component
			// and in the buffer added next.
			manager.SetComponentData(originals[i], new ParentEntityData { Parent = originals[0] });
			manager.AddBuffer<EntityBufferElement2>(originals[i]).Add(new EntityBufferElement2(originals[0]));
			manager.AddAndSetComponentObject(originals[i], new Label { Text = "L" + i });
		}

		// sources and copies are parallel: copies[i] is the copy of sources[i]. Their order need
		// not match originals, so the copy of originals[0] is found through IndexOf on sources.
		destination.EntityManager.CopyEntitiesFrom(manager, manager.CreateEntityQuery(typeof(IntValueData)), out NativeArray<Entity> sources, out NativeArray<Entity> copies);

		Assert.Equal(3, copies.Length);
		for (int i = 0; i < copies.Length; i++)
		{
			Assert.Equal(manager.GetComponentData<IntValueData>(sources[i]).Value, destination.EntityManager.GetComponentData<IntValueData>(copies[i]).Value);
			// The parent reference now points at the copy of originals[0] inside the destination
			// world.
			Assert.Equal(copies[System.Array.IndexOf(sources.ToArray(), originals[0])], destination.EntityManager.GetComponentData<ParentEntityData>(copies[i]).Parent);
			Assert.True(destination.EntityManager.HasComponent<PropSubscena.EntityCopiedTag>(copies[i]));
			// References stored in buffer elements are remapped too.
			Assert.Equal(new[] { copies[System.Array.IndexOf(sources.ToArray(), originals[0])] }, destination.EntityManager.GetBuffer<EntityBufferElement2>(copies[i]).AsNativeArray().Select(b => b.Entity));
			Assert.Equal(manager.GetComponentObject<Label>(sources[i]).Text, destination.EntityManager.GetComponentObject<Label>(copies[i]).Text);
		}
		// The two output arrays belong to the caller and are disposed here.
		sources.Dispose();
		copies.Dispose();
	}

	private sealed class Label
	{
		public string Text;
	}

	/// <summary>
	/// Matches links by entity Index alone, ignoring Version; the buffer Remove below uses it.
	/// </summary>
	private struct SameIndex : IEqualityComparer<LinkedEntityGroup>
	{
		public bool Equals(LinkedEntityGroup a, LinkedEntityGroup b) => a.Value.Index == b.Value.Index;

		public int GetHashCode(LinkedEntityGroup link) => link.Value.Index;
	}

	[Fact]
	public void AsyncContainersHandBackWhatTheirJobWrote()
	{
		using var world = new Unity.Entities.World("Async");
		EntityManager manager = world.EntityManager;
		foreach (int value in new[] { 4, 5 })
		{
			manager.SetComponentData(manager.CreateEntity(typeof(IntValueData)), IntValueData.FromInt(value));
		}
		// The query's entities come back together with the handle of the job that fills them, and
		// the collecting job is scheduled after that handle.
		NativeArrayAsync<Entity> entities = manager.CreateEntityQuery(typeof(IntValueData)).ToEntityArrayAsync();
		var output = new NativeList<IntValueData>(Allocator.TempJob);
		JobHandle handle = new CollectComponentsJob<IntValueData> { ComponentLookup = manager.GetComponentDataFromEntity<IntValueData>(true), Entities = entities.Array, Output = output }.Schedule(entities.Handle);
		// Wraps the output list with the handle of the job that writes it.
		NativeListAsync<IntValueData> values = output.AsAsync(handle);
		NativeArrayAsync<IntValueData> deferred = values.AsDeferredJobArrayAsync();
		Span<JobHandle> handles = stackalloc JobHandle[] { entities.Handle, handle };
		var map = new NativeMultiHashMapAsync<int, int>(new NativeMultiHashMap<int, int>(2, Allocator.TempJob), handle);

		// Reinterpret reads each IntValueData as its int, and Complete waits for the job and
		// returns 4 and 5.
		Assert.Equal(new[] { 4, 5 }, deferred.Reinterpret<int>().Complete());
		Assert.Equal(2, values.Complete().Length);
		// The deferred array carries the same handle as the list it was made from.
		Assert.Equal(handle, deferred.Handle);
		Assert.Equal(handle, handles.Combine());
		Assert.True(map.Complete().IsCreated);
		map.Dispose();
		// Wraps the completed entity array with a handle so that it can be disposed.
		new NativeResultAsync<Entity>(entities.Complete(), handle).Dispose();
		// Disposal is given a handle to wait on.
		values.Dispose(entities.Handle);
	}

	[Fact]
	public void TypeSetsKeepTheirTypesSortedWithTheirKinds()
	{
		// One type of each kind: a buffer, plain data, a shared component, a system-state
		// component and a tag.
		var set = new ComponentTypes32(typeof(LinkedEntityGroup), typeof(IntValueData), typeof(SceneTag), typeof(ParentEntityState), typeof(PropSubscena.EntityCopiedTag));
		List<ComponentType> sorted = set.Types.ToList();
		// The mask bit of a type is taken from its position in the sorted list, e.g. position 2
		// gives 4u.
		uint Bit(Type type) => 1u << sorted.IndexOf(type);

		Assert.Equal(sorted.OrderBy(t => t.TypeIndex), sorted);
		Assert.Equal(Bit(typeof(LinkedEntityGroup)), set.m_masks.m_BufferMask);
		Assert.Equal(Bit(typeof(ParentEntityState)), set.m_masks.m_SystemStateComponentMask);
		Assert.Equal(Bit(typeof(SceneTag)), set.m_masks.m_SharedComponentMask);
		Assert.Equal(Bit(typeof(SceneTag)) | Bit(typeof(PropSubscena.EntityCopiedTag)), set.m_masks.m_ZeroSizedMask);
		// ToString writes the types in sorted order with no separator, so FloatValueData comes
		// before IntValueData.
		Assert.Equal("ComponentTypes( FloatValueDataIntValueData )", new ComponentTypes32(typeof(IntValueData), typeof(FloatValueData)).ToString());

		// IntValueData, with FloatValueData added, plus ParentEntityData gives three types.
		ComponentTypeList list = new ComponentTypeList(typeof(IntValueData)).With<FloatValueData>() + new ComponentTypeList(typeof(ParentEntityData));
		using var world = new Unity.Entities.World("Types");
		Entity entity = world.EntityManager.CreateEntity(list.ComponentTypes.ToArray());
		ComponentTypeList rest = list - new ComponentTypeList(typeof(IntValueData));

		Assert.Equal(3, list.Length);
		Assert.True(world.EntityManager.HasComponent<FloatValueData>(entity) && world.EntityManager.HasComponent<ParentEntityData>(entity));
		// rest.GetType here is the list's indexed overload, not object.GetType; the results are
		// sorted by name so the list's own order is not part of the check.
		Assert.Equal(new[] { typeof(FloatValueData), typeof(ParentEntityData) }, Enumerable.Range(0, rest.Length).Select(rest.GetType).OrderBy(t => t.Name));

		// More types than the inline set holds: the rest go to the overflow list, built or added.
		ComponentType[] many = typeof(Program).Assembly.GetTypes().Where(t => t.IsValueType && !t.IsGenericTypeDefinition && typeof(IComponentData).IsAssignableFrom(t)).Take(40).Select(t => new ComponentType(t)).ToArray();
		// large takes all 40 types at once, and added joins 30 and then the other 10.
		ComponentTypeList large = new ComponentTypeList(many), added = new ComponentTypeList(many.Take(30)) + new ComponentTypeList(many.Skip(30));
		Assert.Equal(many.Select(t => t.TypeIndex).OrderBy(i => i), Enumerable.Range(0, large.Length).Select(large.GetTypeIndex).OrderBy(i => i));
		Assert.Equal(many.Select(t => t.TypeIndex).OrderBy(i => i), added.ComponentTypes.Select(t => t.TypeIndex).OrderBy(i => i));
	}

	[Fact]
	public unsafe void EntityHelpersReadAndWriteTheStore()
	{
		using var world = new Unity.Entities.World("Helpers");
		EntityManager manager = world.EntityManager;
		Entity a = manager.CreateEntity(typeof(IntValueData)), b = manager.CreateEntity(typeof(IntValueData), typeof(FloatValueData));
		Assert.False(manager.TryGetBufferRO(a, out DynamicBuffer<LinkedEntityGroup> _));
		// a has no LinkedEntityGroup yet; after this call its archetype includes one, as the
		// archetype check below expects.
		DynamicBuffer<LinkedEntityGroup> group = manager.GetBufferRW<LinkedEntityGroup>(a);
		foreach (Entity e in new[] { a, b, a, b })
		{
			group.Add(new LinkedEntityGroup { Value = e });
		}
		DynamicBuffer<EntityBufferElement2> links = manager.GetBufferRW<EntityBufferElement2>(b);
		links.Add(new EntityBufferElement2(a));
		links.Add(new EntityBufferElement2(b));
		// Removing the a at index 0 moves the last element, b, into its place, so b is then at
		// index 0.
		Assert.True(links.RemoveSwapBack(new EntityBufferElement2(a)));
		// Only the first matching element goes: a, b, a, b becomes a, a, b.
		Assert.True(manager.GetBufferRO<LinkedEntityGroup>(a).Remove(new LinkedEntityGroup { Value = b }, new SameIndex()));
		Assert.Equal(new[] { a, a, b }, manager.GetBufferRO<LinkedEntityGroup>(a).AsNativeArray().Select(l => l.Value));
		Assert.Equal(0, links.IndexOf(new EntityBufferElement2(b)));

		manager.AddSharedComponentData(b, new SceneTag { SceneEntity = a });
		manager.AddAndSetComponentObject(b, new Label { Text = "b" });
		Assert.True(manager.TryGetSharedComponentData(b, out SceneTag scene) && scene.SceneEntity == a);
		Assert.True(manager.TryGetComponentObject(b, out Label label) && label.Text == "b");

		// Only a has IntValueData without FloatValueData, so the count is 1; the read-only query
		// below matches both.
		EntityQueryDesc desc = new EntityQueryDesc().WithAll<IntValueData>().WithNone<FloatValueData>();
		Assert.Equal(1, desc.ToEntityQuery(manager).CalculateEntityCount());
		Assert.Equal(2, new EntityQueryDesc().WithAllRO<IntValueData>().ToEntityQuery(manager).CalculateEntityCount());

		var archetypeA = new EntityArchetype { Archetype = manager.GetChunk(a).m_Chunk->Archetype };
		// This archetype has a's two types plus FloatValueData, so the only difference reported is
		// FloatValueData, marked as added.
		var archetypeB = new EntityArchetype { Archetype = manager.GetChunk(manager.CreateEntity(typeof(IntValueData), typeof(LinkedEntityGroup), typeof(FloatValueData))).m_Chunk->Archetype };
		var types = new List<ComponentType>();
		foreach (ComponentType type in archetypeA.EnumerateComponentTypes())
		{
			types.Add(type);
		}
		Assert.Equal(new ComponentType[] { typeof(IntValueData), typeof(LinkedEntityGroup) }.OrderBy(t => t.TypeIndex), types.OrderBy(t => t.TypeIndex));
		var differences = new List<(Type, bool)>();
		foreach ((ComponentType type, bool added) in archetypeA.GetComponentDifferences(archetypeB))
		{
			differences.Add((type.GetManagedType(), added));
		}
		Assert.Equal(new[] { (typeof(FloatValueData), true) }, differences);

		// Element size is sizeof(int), the size of the one int IntValueData holds, and the lookup
		// reads and writes it as raw bytes.
		var lookup = new ComponentDataFromEntity(TypeManager.GetTypeIndex<IntValueData>(), sizeof(int), manager.GetCheckedEntityDataAccess());
		using var bytes = new NativeArray<int>(1, Allocator.Temp);
		bytes.AsSpan()[0] = 9;
		// The int 9 is written as its 4 bytes, and reading the component back through the manager
		// gives 9.
		lookup[a] = bytes.Reinterpret<byte>();
		Assert.Equal(9, manager.GetComponentData<IntValueData>(a).Value);
		Assert.Equal(9, lookup[a].Reinterpret<int>()[0]);
		// An entity made with no types has no IntValueData.
		Assert.False(lookup.HasComponent(manager.CreateEntity()));
		var existence = new EntityExistenceLookupByEntity(manager.GetCheckedEntityDataAccess());
		Assert.True(existence.Exists(a) && !existence.Exists(Entity.Null));

		Memory<int> memory = MemoryUtils.Rent<int>(2);
		memory.Span[1] = 3;
		memory.Return();
		// After Return the two ints read as zero; the 3 written earlier is gone.
		Assert.Equal(new[] { 0, 0 }, memory.ToArray());
	}

	[Fact]
	public void SceneAndLinkedGroupHelpersFindTheirEntities()
	{
		using var world = new Unity.Entities.World("Scenes");
		EntityManager manager = world.EntityManager;
		// These two plain entities serve only as the scene values in the SceneTag shared
		// components.
		Entity sceneA = manager.CreateEntity(), sceneB = manager.CreateEntity();
		Entity[] inA = new[] { manager.CreateEntity(typeof(IntValueData)), manager.CreateEntity(typeof(IntValueData)) };
		Entity inB = manager.CreateEntity(typeof(IntValueData));
		foreach (Entity entity in inA)
		{
			manager.AddSharedComponentData(entity, new SceneTag { SceneEntity = sceneA });
		}
		manager.AddSharedComponentData(inB, new SceneTag { SceneEntity = sceneB });
		EntityQuery query = manager.CreateEntityQuery(typeof(IntValueData), typeof(SceneTag));

		// The filtered count counts only entities whose SceneTag names sceneA, 2 of the 3 that
		// match the query.
		Assert.Equal(2, query.CalculateEntityCount(new SceneTag { SceneEntity = sceneA }));
		using (NativeArrayAsync<Entity> found = query.ToEntityArrayAsync(new SceneTag { SceneEntity = sceneB }))
		{
			Assert.Equal(new[] { inB }, found.Complete());
		}
		Assert.Equal(3, query.CalculateEntityCount());
		// While this scope is open the query sees only sceneA's entities, so the arrays read
		// through UseInJob hold inA.
		using (query.FilterToScene(new SceneTag { SceneEntity = sceneA }))
		using (NativeArray<Entity> inJob = query.UseInJob().ToEntityArray(manager.GetEntityTypeHandle()))
		using (NativeArray<IntValueData> valuesInJob = query.UseInJob().ToComponentDataArray(manager.GetComponentTypeHandle<IntValueData>(true)))
		{
			Assert.Equal(inA, inJob.ToArray());
			Assert.Equal(2, valuesInJob.Length);
		}

		// The buffer's first element is the scene entity itself, followed by its children.
		DynamicBuffer<LinkedEntityGroup> group = manager.AddBuffer<LinkedEntityGroup>(sceneA);
		foreach (Entity entity in new[] { sceneA, inA[0], inA[1] })
		{
			group.Add(new LinkedEntityGroup { Value = entity });
		}
		// The child sub-array skips the first element and returns the children, inA.
		Assert.Equal(inA, manager.GetChildEntitySubArray(sceneA));
		Assert.Equal(inA, manager.GetBufferFromEntity<LinkedEntityGroup>(true).GetChildEntitySubArray(sceneA));
		// sceneB has no buffer, so the call returns false and leaves the array uncreated.
		Assert.False(manager.TryGetChildEntitySubArrayRO(sceneB, out NativeArray<Entity> none) || none.IsCreated);
	}
}
