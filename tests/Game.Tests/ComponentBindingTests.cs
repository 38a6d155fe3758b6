/*
 * Checks two component helpers: a LookAtBinding bound to an entity reads the fields of its
 * LookAtData, and protobuf converters write a component's bytes and read them back. TypeIdOf
 * serializes an empty span and reads the first unsigned int written, which the test treats as the
 * converter's type id. The four converters must give four distinct ids, and a Gizmo converter
 * reading ClampData's bytes throws.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using BelriTro.Components;
using Unity.Entities;
using Xunit;

public class ComponentBindingTests
{
	[Fact]
	public void BindingReadsTheComponentFieldsOfItsEntity()
	{
		using var world = new Unity.Entities.World("Bindings");
		EntityManager manager = world.EntityManager;
		Entity target = manager.CreateEntity();
		Entity entity = manager.CreateEntity();
		manager.AddComponentData(entity, new LookAtData { target = target, isRunning = true, speed = 2.5f });
		var binding = new LookAtBinding();

		// The binding is expected to expose target, isRunning and speed as TargetHandle, IsEnabled
		// and Weight, and the returned link equals one built from the entity and the binding.
		LookAtLinkComponent link = binding.Bind(manager, entity);

		Assert.Equal(target, binding.TargetHandle.Value);
		Assert.True(binding.IsEnabled.Value);
		Assert.Equal(2.5f, binding.Weight.Value);
		Assert.Same(binding, link.Binding);
		Assert.Equal(new LookAtLinkComponent(entity, binding), link);
	}

	[Fact]
	public void ConverterRoundTripsItsComponentUnderItsOwnTypeId()
	{
		var value = new[] { new ClampData { target = new Entity { Index = 3, Version = 2 }, isClamped = true } };
		var buffer = new byte[64];
		var writer = new SerializationWriter(buffer);
		// MemoryMarshal.AsBytes views the struct array as raw bytes without copying, so the
		// converter reads and writes the struct's memory directly.
		new ClampDataProtobufConverter().Serialize(ref writer, MemoryMarshal.AsBytes(value.AsSpan()));

		var read = new ClampData[1];
		var reader = new SerializationReader(buffer);
		new ClampDataProtobufConverter().Deserialize(ref reader, MemoryMarshal.AsBytes(read.AsSpan()));

		Assert.Equal(value[0].target, read[0].target);
		Assert.True(read[0].isClamped);
		Assert.Equal(4, new[] { TypeIdOf(new ClampDataProtobufConverter()), TypeIdOf(new GizmoProtobufConverter()), TypeIdOf(new LocalUniformScaleProtobufConverter()), TypeIdOf(new ObjectPolicyProtobufConverter()) }.Distinct().Count());
		Assert.Throws<InvalidOperationException>(() =>
		{
			var other = new SerializationReader(buffer);
			new GizmoProtobufConverter().Deserialize(ref other, new byte[4]);
		});
	}

	private static uint TypeIdOf(IComponentSerializer serializer)
	{
		var buffer = new byte[8];
		var writer = new SerializationWriter(buffer);
		serializer.Serialize(ref writer, ReadOnlySpan<byte>.Empty);
		return new SerializationReader(buffer).ReadUInt();
	}
}
