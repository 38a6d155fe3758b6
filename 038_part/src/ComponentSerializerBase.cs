using System;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the generated component serializers. A component's values go over the network as one
/// block: the serializer's TypeId, the count of values, then each value's bytes after their length.
/// </summary>
public abstract class ComponentSerializerBase<T> : IComponentSerializer where T : unmanaged
{
	private readonly SerializationContext context = new SerializationContext();

	public abstract T DefaultValue { get; }

	protected abstract int TypeId { get; }

	/// <summary>
	/// Encodes the values into bytes, which stay valid until the context is used again.
	/// </summary>
	protected abstract bool TrySerialize(ReadOnlySpan<T> values, SerializationContext context, out ReadOnlySpan<byte> bytes);

	/// <summary>
	/// Decodes one value from the bytes into values at index.
	/// </summary>
	protected abstract bool TryDeserialize(int index, Span<T> values, in ReadOnlySpan<byte> bytes);

	public Type ComponentType => typeof(T);

	/// <summary>
	/// Writes the values held in source (the components' memory) as one block.
	/// </summary>
	public void Serialize(ref SerializationWriter writer, ReadOnlySpan<byte> source)
	{
		ReadOnlySpan<T> values = MemoryMarshal.Cast<byte, T>(source);
		writer.WriteUInt((uint)TypeId);
		writer.WriteUInt((uint)values.Length);
		for (int i = 0; i < values.Length; i++)
		{
			if (!TrySerialize(values.Slice(i, 1), context, out ReadOnlySpan<byte> bytes))
			{
				throw new InvalidOperationException($"{GetType().Name} could not serialize value {i}.");
			}
			writer.WriteUInt((uint)bytes.Length);
			writer.WriteByteArray(bytes.ToArray(), 0, bytes.Length);
		}
	}

	/// <summary>
	/// Reads a block that Serialize wrote into destination (the components' memory).
	/// </summary>
	public void Deserialize(ref SerializationReader reader, Span<byte> destination)
	{
		uint typeId = reader.ReadUInt();
		if (typeId != (uint)TypeId)
		{
			throw new InvalidOperationException($"{GetType().Name} (type {TypeId}) cannot read a block of type {typeId}.");
		}
		Span<T> values = MemoryMarshal.Cast<byte, T>(destination);
		int count = (int)reader.ReadUInt();
		for (int i = 0; i < count; i++)
		{
			var bytes = new byte[reader.ReadUInt()];
			reader.ReadByteArray(bytes, 0, bytes.Length);
			if (!TryDeserialize(i, values, new ReadOnlySpan<byte>(bytes)))
			{
				throw new InvalidOperationException($"{GetType().Name} could not deserialize value {i}.");
			}
		}
	}
}
