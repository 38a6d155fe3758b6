/*
 * Checks the component data types: declared defaults, policy flag bits, bitstream round trips of a
 * guid and of tube render data, and the flat-index lookup of a pending entity batch. It also
 * covers small type and shape helpers, implicit conversions into component structs, and the shared
 * IEntityBufferElement view over entity-holding elements. Tests that need entities make their own
 * World and dispose it with using.
 */
using System;
using BelriTro.Components;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Xunit;

public class ComponentDataTests
{
	[Fact]
	public void ComponentDefaultIsTheValueItsStructDeclares()
	{
		Assert.Equal(quaternion.identity, LocalPoseData.Default.value.localRotation);
		Assert.True(OMShapeContainerData.Default.value.canModifyWithCircuits);
		Assert.Equal(float3x3.identity.c1, Matrix3CopyData.Default.value.Matrix.c1);
	}

	[Fact]
	public void SetPolicyClearsOnlyItsBit()
	{
		// Clearing CanDestroy must leave every other bit of All in place, which the raw value and
		// the SupportsRespawn check both test.
		ObjectPolicyEnumFlags flags = ObjectPolicyEnumFlags.All;
		flags.SetPolicy(PolicyTarget.CanDestroy, false);

		Assert.Equal(0x3FBF, (int)flags);
		Assert.False(flags.HasPolicy(PolicyTarget.CanDestroy));
		Assert.True(flags.HasPolicy(PolicyTarget.SupportsRespawn));
	}

	[Fact]
	public void GuidAndTubeDataRoundTripThroughTheBitstream()
	{
		var guid = SerializableGuid.FromGuid(Guid.NewGuid());
		var tube = new TubeRenderData { tubeHeightScale = 12.5f, tubeRingPoints = 5, flags = TubeRenderData.Flags.All };
		var buffer = new byte[32];
		var writer = new SerializationWriter(buffer);
		// Guid and tube are written one after the other into a 32-byte buffer and read back in the
		// same order from the start, so each ReadFrom must consume exactly what its WriteTo wrote.
		guid.WriteTo(ref writer);
		tube.WriteTo(ref writer);

		var reader = new SerializationReader(buffer);
		var guidRead = default(SerializableGuid);
		var tubeRead = default(TubeRenderData);
		guidRead.ReadFrom(ref reader);
		tubeRead.ReadFrom(ref reader);

		Assert.Equal(guid, guidRead);
		Assert.Equal(12.5f, tubeRead.tubeHeightScale);
		Assert.Equal(5, tubeRead.tubeRingPoints);
		// Flags.All is expected to set the ribbon, rounded-end and old-style-cap bits, each read
		// back through its own property.
		Assert.True(tubeRead.IsRibbonMode && tubeRead.HasRoundedEnds && tubeRead.UseOldStyleCaps);
	}

	[Fact]
	public void PendingBatchFindsTheEntryOfAFlatIndex()
	{
		using var world = new Unity.Entities.World("Batch");
		EntityManager manager = world.EntityManager;
		var entities = new NativeList<Entity>(Allocator.TempJob);
		for (int i = 0; i < 7; i++)
		{
			entities.Add(manager.CreateEntity(typeof(IntValueData)));
		}
		Entity first = manager.CreateEntity(), second = manager.CreateEntity();
		var entries = new NativeList<PendingEntry>(Allocator.TempJob);
		entries.Add(new PendingEntry { Entity = first, StartIndex = 0, Count = 3 });
		entries.Add(new PendingEntry { Entity = second, StartIndex = 3, Count = 4 });
		// The entries split the 7 entities: first owns indices 0 to 2, second owns 3 to 6. Index 5
		// lies in second's range, so the slice runs from entities[5] to the end of that range, two
		// items. Index 7 is past the end and gives Entity.Null.
		var batch = new PendingEntityBatch(entries, entities, default);

		(Entity entity, NativeSlice<Entity> slice) = batch.GetEntityAndSlice(5);
		Assert.Equal(7, batch.Length);
		Assert.Equal(second, entity);
		Assert.Equal(new[] { entities[5], entities[6] }, new[] { slice[0], slice[1] });
		Assert.Equal(2, slice.Length);
		Assert.Equal(Entity.Null, batch.GetEntityAndSlice(7).entity);
		// A second Dispose is expected not to throw.
		batch.Dispose();
		batch.Dispose();
	}

	[Fact]
	public void TypeShapeAndConversionHelpersKeepTheirValues()
	{
		Assert.True(ObjectType.Container.IsValidObjectType());
		Assert.False(ObjectType.None.IsValidObjectType() || ObjectType.COUNT.IsValidObjectType());
		var shape = new ShapeConfigData { flags = ShapeConfigData.Flags.DynamicUVProjection | ShapeConfigData.Flags.NewBendLogic };
		Assert.True(shape.DynamicUVProjection && shape.NewBendLogic);
		// Each shape property reads its own flag, so with only PreventInvertedCreation set both
		// DynamicUVProjection and NewBendLogic are false.
		shape.flags = ShapeConfigData.Flags.PreventInvertedCreation;
		Assert.False(shape.DynamicUVProjection || shape.NewBendLogic);

		using var world = new Unity.Entities.World("Conversions");
		EntityManager manager = world.EntityManager;
		Entity entity = manager.CreateEntity(typeof(SplinePointScaleData), typeof(SplinePointOrderData), typeof(LocalPoseData), typeof(PlayerScopeData));
		// Each call passes a plain value (float3, PointOrder, RigidTransform, Entity) that the
		// component struct converts from implicitly; the reads check the matching field.
		manager.SetComponentData<SplinePointScaleData>(entity, new float3(2f));
		manager.SetComponentData<SplinePointOrderData>(entity, (PointOrder)3);
		manager.SetComponentData<LocalPoseData>(entity, new RigidTransform(quaternion.identity, new float3(1f, 2f, 3f)));
		manager.SetComponentData<PlayerScopeData>(entity, entity);

		Assert.Equal(new float3(2f), manager.GetComponentData<SplinePointScaleData>(entity).localScale);
		Assert.Equal((PointOrder)3, manager.GetComponentData<SplinePointOrderData>(entity).order);
		Assert.Equal(new float3(1f, 2f, 3f), ((RigidTransform)manager.GetComponentData<LocalPoseData>(entity)).pos);
		Assert.Equal(entity, manager.GetComponentData<PlayerScopeData>(entity).playerScope);
	}

	[Fact]
	public void EntityElementsHoldTheirEntitiesUnderOneInterface()
	{
		using var world = new Unity.Entities.World("Elements");
		EntityManager manager = world.EntityManager;
		Entity parent = manager.CreateEntity(), child = manager.CreateEntity(), other = manager.CreateEntity();
		DynamicBuffer<EntityBufferElement2> buffer = manager.AddBuffer<EntityBufferElement2>(parent);
		buffer.Add(EntityBufferElement2.FromEntity(other));
		buffer.Add(EntityBufferElement2.FromEntity(child));
		// ParentEntityState is set through IEntityBufferElement.Entity and read back as Parent, so
		// both names reach the same field.
		IEntityBufferElement state = new ParentEntityState();
		state.Entity = parent;
		manager.AddComponentData(child, (ParentEntityState)state);
		manager.AddComponentData(child, EntityStateData.FromEntity(other));
		manager.AddComponentData(child, IntValueData.FromInt(42));

		// IndexOf finds child at position 1 because other was added first; reading element 0
		// through the interface gives other.
		Assert.Equal(1, manager.GetBuffer<EntityBufferElement2>(parent).IndexOf(new EntityBufferElement2(child)));
		Assert.Equal(other, ((IEntityBufferElement)manager.GetBuffer<EntityBufferElement2>(parent)[0]).Entity);
		Assert.Equal(parent, manager.GetComponentData<ParentEntityState>(child).Parent);
		Assert.Equal(other, manager.GetComponentData<EntityStateData>(child).Entity);
		Assert.Equal(42, manager.GetComponentData<IntValueData>(child).Value);
	}
}
