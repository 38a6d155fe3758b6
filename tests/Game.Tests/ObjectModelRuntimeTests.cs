/*
 * Exercises the object-model runtime on a live default world. The constructor boots the engine
 * host for the program assembly, initializes the default world, ticks once, and takes the
 * SystemUpdateContext from the _SyriRio system, through which tests fetch services. Each test
 * creates entities through the EntityManager, advances with EngineHost.Tick and reads back
 * components or service state. Dispose quits the host and disposes every world, and xUnit builds a
 * new instance per test, so each test starts on a fresh world.
 */
using System;
using BelriTro.Components;
using BelriTro.ObjectModel;
using BelriTro.ObjectModel.Systems;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;
using Xunit;

/// <summary>
/// 019's systems and services on the program's default world, ticked by frames.
/// </summary>
public class ObjectModelRuntimeTests : IDisposable
{
	/// <summary>
	/// A codec with empty bodies that reports int as its value type; the registry tests need only
	/// an instance whose identity they can check with Assert.Same.
	/// </summary>
	private sealed class IntCodec : BinarySerializer
	{
		public override Type ValueType => typeof(int);

		public override void Write(ref MessageReaderRef reader, Span<byte> value)
		{
		}

		public override void Read(ref MessageWriterRef writer, ReadOnlySpan<byte> value)
		{
		}
	}

	private readonly Unity.Entities.World world;

	private readonly EntityManager manager;

	private readonly SystemUpdateContext context;

	public ObjectModelRuntimeTests()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		world = DefaultWorldInitialization.Initialize("Default World");
		manager = world.EntityManager;
		// The world is ticked once before the runtime system's Context is read, so that system has
		// had an update first.
		EngineHost.Tick();
		context = world.GetExistingSystem<SyriRio.BelriTro.ObjectModel.Systems.Runtime._SyriRio>().Context;
	}

	public void Dispose()
	{
		// The host is shut down before the worlds are disposed, the same order the shutdown test
		// uses when it checks for error-free output.
		EngineHost.Quit();
		Unity.Entities.World.DisposeAllWorlds();
	}

	/// <summary>
	/// Builds what transform tracking reads: an entity tagged TransformTrackingTag that holds the
	/// GameObject's Transform as a managed component, and an EntityReference on the GameObject
	/// pointing back at it. The transform comes out so tests can compare identity with the batch's
	/// slots.
	/// </summary>
	private Entity TrackedEntity(out Transform transform)
	{
		var go = new GameObject("Tracked");
		Entity entity = manager.CreateEntity(typeof(TransformTrackingTag));
		manager.AddComponentObject(entity, go.transform);
		go.AddComponent<EntityReference>().entity = entity;
		transform = go.transform;
		return entity;
	}

	/// <summary>
	/// The position is set through the explicit conversion from float3 to SplinePointPositionData,
	/// and the parent component ties the point to the given spline.
	/// </summary>
	private Entity Point(Entity spline, float3 position)
	{
		Entity point = manager.CreateEntity(typeof(SplinePointParentData), typeof(SplinePointPositionData));
		manager.SetComponentData(point, new SplinePointParentData { spline = spline });
		manager.SetComponentData(point, (SplinePointPositionData)position);
		return point;
	}

	[Fact]
	public void TrackedTransformGetsABatchIndexUntilItsTagIsRemoved()
	{
		Entity entity = TrackedEntity(out Transform transform);
		EngineHost.Tick();
		// After one tick PoseInput.Index is a slot in the ResourceScope transform batch, and any
		// non-negative value means the transform was added.
		int index = manager.GetComponentData<PoseInput>(entity).Index;
		Assert.True(index >= 0);
		Assert.Same(transform, context.GetService<ResourceScope>().Transforms.Transforms[index]);

		// Removing the tag leaves PoseInput on the entity, but after a tick its Index is reset to
		// -1, meaning no slot.
		manager.RemoveComponent<TransformTrackingTag>(entity);
		EngineHost.Tick();
		Assert.Equal(-1, manager.GetComponentData<PoseInput>(entity).Index);

		// Re-adding the tag gets a slot again; only some non-negative index is required, not the
		// earlier one.
		manager.AddComponent(entity, typeof(TransformTrackingTag));
		EngineHost.Tick();
		index = manager.GetComponentData<PoseInput>(entity).Index;
		Assert.True(index >= 0);
		Assert.Same(transform, context.GetService<ResourceScope>().Transforms.Transforms[index]);
	}

	[Fact]
	public void ShutdownReleasesTheTrackedTransformsWithoutAnError()
	{
		Entity entity = TrackedEntity(out Transform transform);
		EngineHost.Tick();
		int index = manager.GetComponentData<PoseInput>(entity).Index;
		// A handle on the batch's slots that outlives the batch's own disposal at the end.
		UnityEngine.Jobs.TransformAccessArray slots = context.GetService<ResourceScope>().Transforms.Transforms;
		Assert.Same(transform, slots[index]);

		// Console.Error is redirected to a StringWriter during shutdown so any error text can be
		// asserted empty, and the finally restores the real writer even if shutdown throws.
		System.IO.TextWriter console = Console.Error;
		var errors = new System.IO.StringWriter();
		Console.SetError(errors);
		try
		{
			EngineHost.Quit();
			Unity.Entities.World.DisposeAllWorlds();
		}
		finally
		{
			Console.SetError(console);
		}
		Assert.True(errors.ToString() == "", errors.ToString());
		// The slot read before shutdown now reads null, showing the batch let go of the tracked
		// transform.
		Assert.Null(slots[index]);
	}

	[Fact]
	public void SyncedTransformTakesItsEntitysPoseAndScale()
	{
		Entity entity = TrackedEntity(out Transform transform);
		manager.AddComponentData(entity, new LocalPoseData(quaternion.identity, new float3(1f, 2f, 3f)));
		manager.AddComponentData(entity, new LocalUniformScaleData { localUniformScale = 2f });
		// The test ticks twice before reading the transform; the uniform scale of 2 is expected as
		// localScale (2, 2, 2).
		EngineHost.Tick();
		EngineHost.Tick();
		Assert.Equal(new Vector3(1f, 2f, 3f), transform.localPosition);
		Assert.Equal(new Vector3(2f, 2f, 2f), transform.localScale);
	}

	[Fact]
	public void ObjectTypeLookupCountsAndReadsTheTypesOfEntities()
	{
		var lookup = context.GetService<ObjectTypeLookupSystem>();
		ComponentDataFromEntity<ObjectType> objectTypes = manager.GetComponentDataFromEntity<ObjectType>();
		ComponentDataFromEntity<ObjectPrefabType> prefabTypes = manager.GetComponentDataFromEntity<ObjectPrefabType>();
		Entity prop = manager.CreateEntity(typeof(ObjectType), typeof(ObjectPrefabType));
		objectTypes[prop] = ObjectType.Prop;
		prefabTypes[prop] = ObjectPrefabType.Container;
		Entity spline = manager.CreateEntity(typeof(ObjectType));
		objectTypes[spline] = ObjectType.Spline;

		// No tick runs before these reads: the lookup already counts two spawned entities and one
		// change.
		Assert.Equal(2, lookup.spawnCount);
		Assert.Equal(1, lookup.changedCount);
		Assert.Equal(ObjectType.Prop, lookup.GetObjectType(prop));
		Assert.Equal(ObjectPrefabType.Container, lookup.GetObjectPrefabType(prop));
		Assert.Equal(ObjectType.Spline, lookup.GetObjectType(spline));
		// The spline entity has no ObjectPrefabType component and reads back as
		// ObjectPrefabType.None.
		Assert.Equal(ObjectPrefabType.None, lookup.GetObjectPrefabType(spline));
	}

	[Fact]
	public void SplineSpawnedFromPointsGetsItsEntitiesAndFollowsThem()
	{
		Entity spline = manager.CreateEntity(typeof(SplineShapeData));
		Entity first = Point(spline, new float3(0f, 0f, 0f));
		Point(spline, new float3(3f, 0f, 0f));
		Entity last = Point(spline, new float3(3f, 4f, 0f));
		EngineHost.Tick();
		// Four entries for three points: the count includes the spline along with its points.
		Assert.Equal(4, manager.GetBuffer<LinkedEntityGroup>(spline).Length);
		SplineMeshData mesh = manager.GetComponentData<SplineMeshData>(spline);
		Assert.Equal(3, mesh.PointCount);
		// Length is the sum of segments: (0,0,0) to (3,0,0) is 3 and (3,0,0) to (3,4,0) is 4,
		// giving 7, compared to 4 decimal places.
		Assert.Equal(7f, mesh.Length, 4);

		// Moving the last point to (3,0,4) keeps the second segment at 4, so Length stays 7, while
		// BoundsMax.z is expected at 4.5, half a unit past the point's z.
		manager.SetComponentData(last, (SplinePointPositionData)new float3(3f, 0f, 4f));
		EngineHost.Tick();
		Assert.Equal(7f, manager.GetComponentData<SplineMeshData>(spline).Length, 4);
		Assert.Equal(4.5f, manager.GetComponentData<SplineMeshData>(spline).BoundsMax.z, 4);
		// GetSplineFor maps a point back to its spline; the spawn system is reached through the
		// lookup service's World.
		Assert.Equal(spline, (Entity)context.GetService<ObjectTypeLookupSystem>().World.GetExistingSystem<SplineSpawnSystem>().GetSplineFor(first).Value);
	}

	[Fact]
	public void OverlapQueryFindsTheEntityInsideTheBoxOnly()
	{
		Entity spline = manager.CreateEntity(typeof(SplineShapeData));
		Entity inside = Point(spline, new float3(1f, 1f, 1f));
		Entity outside = Point(spline, new float3(10f, 0f, 0f));
		EngineHost.Tick();

		var overlap = context.GetService<OverlapQuerySystem>();
		// The box from (0,0,0) to (2,2,2) contains the point at (1,1,1) but not the one at
		// (10,0,0), so only the inside entity is returned.
		Assert.True(overlap.TryFindEntitiesInBounds(new float3(0f, 0f, 0f), new float3(2f, 2f, 2f), 0f, Allocator.Temp, out NativeArray<Entity> found));
		Assert.Equal(new[] { inside }, System.Linq.Enumerable.ToArray(found));
		// The call allocates found with the given Allocator.Temp, and the caller disposes it.
		found.Dispose();
		// A region holding no point makes the call return false, and the out array is discarded.
		Assert.False(overlap.TryFindEntitiesInBounds(new float3(4f, 4f, 4f), new float3(5f, 5f, 5f), 0.1f, Allocator.Temp, out _));
	}

	[Fact]
	public void RegistriesHandBackWhatWasRegistered()
	{
		var codec = new IntCodec();
		var types = context.GetService<TypeRegistry>();
		types.RegisterValue(codec);
		// The lookup key is the codec's own type, IntCodec, not its ValueType of int.
		Assert.True(types.TryGetValue(typeof(IntCodec), out IBinaryCodec byType));
		Assert.Same(codec, byType);

		var references = context.GetService<ReferenceRegistry2>();
		// ResolveKey turns a BindingKey2 built from a component type into the BindingKey that
		// Register and TryGetValue use; a key of -1 that was never registered is not found.
		BindingKey key = references.ResolveKey(new BindingKey2(typeof(PoseInput)));
		references.Register(key, codec);
		Assert.True(references.TryGetValue(key, out IBinaryCodec byKey));
		Assert.Same(codec, byKey);
		Assert.False(references.TryGetValue(new BindingKey(-1), out _));
		Assert.Same(references, references.GetComponentBase());
		Assert.True(references.IsReady);
	}

	[Fact]
	public void LookupBufferMarksASlotUsedOnce()
	{
		var lookup = context.GetService<NativeLookupBuffer>();
		// The first TryMap for a default EntityKey and BindingKey 1 succeeds, and every repeat of
		// the same pair returns false.
		Assert.True(lookup.TryMap(default(EntityKey), new BindingKey(1)));
		Assert.False(lookup.TryMap(default(EntityKey), new BindingKey(1)));
		Assert.False(lookup.TryMap(default(EntityKey), new BindingKey(1)));
	}

	[Fact]
	public void EntityCachesReadTheirWorldReleaseOnDisposeAndHashUnderTheKey()
	{
		var host = context.GetService<EntityCacheHost>();
		Entity posed = manager.CreateEntity(typeof(PoseComponent));
		ArchetypeChunk chunk = manager.GetChunk(posed);
		// The new entity's chunk reports a change on the pose handle since version 0 but none on
		// the scale handle, since the entity was created with PoseComponent only.
		Assert.True(chunk.DidChange(host.PoseHandle.Handle, 0));
		Assert.False(chunk.DidChange(host.ScaleHandle.Handle, 0));
		host.PendingEntities.Add(posed);
		// Disposing the host empties PendingEntities.
		host.Dispose();
		Assert.Equal(0, host.PendingEntities.Count);

		// EntityPropertyBag exposes exactly one property, which writes and reads a
		// ParentLinkComponent's value as a ComponentValue wrapping an Entity.
		var parent = (Property<ParentLinkComponent, ComponentValue>)Assert.Single(new EntityPropertyBag().Properties);
		var link = new ParentLinkComponent();
		parent.SetValue(ref link, new ComponentValue(posed));
		Assert.Equal(posed, (Entity)parent.GetValue(ref link).Value);

		// ForMissing puts the first type as the required component and the last in AllComponents,
		// and makes the middle one a Subtractive entry in AnyComponents; ForRequired leaves
		// AnyComponents null.
		QueryDescription missing = QueryDescription.ForMissing<PoseInput, PoseComponent, TransformTrackingTag>(this);
		Assert.Equal((ComponentType.ReadOnly<PoseInput>(), ComponentType.ReadOnly<TransformTrackingTag>()), (missing.RequiredComponent, missing.AllComponents.Value));
		Assert.Equal(new ComponentType(typeof(PoseComponent), ComponentType.AccessMode.Subtractive), missing.AnyComponents.Value);
		Assert.Null(QueryDescription.ForRequired<PoseInput, TransformTrackingTag>(this).AnyComponents);
		// ReleaseQueries on the bundle for RegisterTransforms is only checked not to throw.
		new SystemQueryBundle(world.GetExistingSystem<RegisterTransforms>()).ReleaseQueries();

		// HMAC-SHA256 of the classic test message under "key".
		Assert.Equal("f7bc83f430538424b13298e6aa6fb143ef4d59a14946175997479dbc2d1a3cd8",
			BinaryHashing.HashBytesToString(System.Text.Encoding.ASCII.GetBytes("The quick brown fox jumps over the lazy dog"), System.Text.Encoding.ASCII.GetBytes("key")));
	}
}
