/*
 * Builds a proto3 file descriptor for RecordBatch once, the first time the class is touched, by
 * describing its messages in code and passing them to DescriptorBuilder.Build. Descriptor then
 * returns that same instance on every call.
 */
using Google.Protobuf.Reflection;

/// <summary>
/// Holds the descriptor of RecordBatch (message 2 of its file) and its nested TimeStamp, Group and
/// Chunk, built from the field numbers and types their code reads and writes.
/// </summary>
public static class RecordBatchReflection
{
	private static readonly FileDescriptor descriptor;

	static RecordBatchReflection()
	{
		const FieldDescriptorProto.Types.Type Message = FieldDescriptorProto.Types.Type.Message;
		const FieldDescriptorProto.Types.Type Int32 = FieldDescriptorProto.Types.Type.Int32;
		// DescriptorBuilder.Field prefixes type names with a dot, so "RecordBatch.Group" resolves
		// as a fully qualified name, because the file sets no package.
		DescriptorProto batch = DescriptorBuilder.Message("RecordBatch",
			DescriptorBuilder.Field("timestamps", 1, Message, "RecordBatch.TimeStamp", true),
			DescriptorBuilder.Field("groups", 2, Message, "RecordBatch.Group", true));
		batch.NestedType.Add(DescriptorBuilder.Message("TimeStamp",
			DescriptorBuilder.Field("nanos", 1, FieldDescriptorProto.Types.Type.Fixed32),
			DescriptorBuilder.Field("seconds", 2, FieldDescriptorProto.Types.Type.Fixed64)));
		batch.NestedType.Add(DescriptorBuilder.Message("Group",
			DescriptorBuilder.Field("group_id", 1, Int32),
			DescriptorBuilder.Field("ids", 2, Int32, null, true),
			DescriptorBuilder.Field("chunks", 3, Message, "RecordBatch.Chunk", true)));
		batch.NestedType.Add(DescriptorBuilder.Message("Chunk",
			DescriptorBuilder.Field("index", 1, Int32),
			DescriptorBuilder.Field("data", 2, FieldDescriptorProto.Types.Type.Bytes, null, true)));
		// Keep this order the same as the NestedType additions above (TimeStamp, Group, Chunk).
		// Each property-name list must also follow its message's field order, because reflection
		// pairs them by position.
		var nested = new[]
		{
			new GeneratedClrTypeInfo(typeof(RecordBatch.Messages.TimeStamp), RecordBatch.Messages.TimeStamp.Parser, new[] { "Nanos", "Seconds" }, null, null, null, null),
			new GeneratedClrTypeInfo(typeof(RecordBatch.Messages.Group), RecordBatch.Messages.Group.Parser, new[] { "GroupId", "Ids", "Chunks" }, null, null, null, null),
			new GeneratedClrTypeInfo(typeof(RecordBatch.Messages.Chunk), RecordBatch.Messages.Chunk.Parser, new[] { "Index", "Data" }, null, null, null, null)
		};
		// A firstIndex of 2 makes Build add two empty placeholder messages first, so RecordBatch
		// lands at MessageTypes[2].
		descriptor = DescriptorBuilder.Build("record_batch.proto", new FileDescriptor[0], 2, new[] { batch },
			new[] { new GeneratedClrTypeInfo(typeof(RecordBatch), RecordBatch.Parser, new[] { "Timestamps", "Groups" }, null, null, null, nested) });
	}

	public static FileDescriptor Descriptor => descriptor;
}
