using System;
using System.Runtime.InteropServices;
using Google.Protobuf;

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

	/// <summary>
	/// Reads one field of a message into value; false for a field it does not know.
	/// </summary>
	protected delegate bool FieldReader(CodedInputStream input, int fieldNumber, ref T value);

	/// <summary>
	/// Writes the values, each through writeFields, as one protobuf message in the context's buffer.
	/// </summary>
	protected static ReadOnlySpan<byte> WriteMessage(ReadOnlySpan<T> values, SerializationContext context, Action<CodedOutputStream, T> writeFields)
	{
		byte[] buffer = context.GetBuffer(values.Length * 32);
		var output = new CodedOutputStream(buffer);
		foreach (T value in values)
		{
			writeFields(output, value);
		}
		output.Flush();
		return new ReadOnlySpan<byte>(buffer, 0, (int)output.Position);
	}

	/// <summary>
	/// Reads one protobuf message, from DefaultValue on, into values at index: readField reads the
	/// fields it knows, the others are skipped. False when the bytes hold no such message.
	/// </summary>
	protected bool TryReadMessage(int index, Span<T> values, ReadOnlySpan<byte> bytes, FieldReader readField)
	{
		T value = DefaultValue;
		try
		{
			var input = new CodedInputStream(bytes.ToArray());
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				if (!readField(input, WireFormat.GetTagFieldNumber(tag), ref value))
				{
					input.SkipLastField();
				}
			}
		}
		catch (InvalidProtocolBufferException)
		{
			return false;
		}
		values[index] = value;
		return true;
	}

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
