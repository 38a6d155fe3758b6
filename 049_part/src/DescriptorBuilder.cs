using System;
using Google.Protobuf;
using Google.Protobuf.Reflection;

/// <summary>
/// Builds the file descriptors of the messages in this part from their field numbers and types,
/// in place of the descriptor data the generated code no longer holds.
/// </summary>
internal static class DescriptorBuilder
{
	public static FieldDescriptorProto Field(string name, int number, FieldDescriptorProto.Types.Type type, string typeName = null, bool repeated = false)
	{
		var field = new FieldDescriptorProto
		{
			Name = name,
			Number = number,
			Type = type,
			Label = repeated ? FieldDescriptorProto.Types.Label.Repeated : FieldDescriptorProto.Types.Label.Optional
		};
		if (typeName != null)
		{
			field.TypeName = "." + typeName;
		}
		return field;
	}

	public static DescriptorProto Message(string name, params FieldDescriptorProto[] fields)
	{
		var message = new DescriptorProto { Name = name };
		message.Field.Add(fields);
		return message;
	}

	/// <summary>
	/// The messages of a file sit at fixed indexes; the slots before them belong to messages this
	/// program does not hold and are left without fields or types.
	/// </summary>
	public static FileDescriptor Build(string fileName, FileDescriptor[] dependencies, int firstIndex, DescriptorProto[] messages, GeneratedClrTypeInfo[] types)
	{
		var file = new FileDescriptorProto { Name = fileName, Syntax = "proto3" };
		foreach (FileDescriptor dependency in dependencies)
		{
			file.Dependency.Add(dependency.Name);
		}
		var infos = new GeneratedClrTypeInfo[firstIndex + messages.Length];
		for (int i = 0; i < firstIndex; i++)
		{
			file.MessageType.Add(new DescriptorProto { Name = fileName.Replace('.', '_') + "_unused" + i });
		}
		file.MessageType.Add(messages);
		Array.Copy(types, 0, infos, firstIndex, types.Length);
		return FileDescriptor.FromGeneratedCode(file.ToByteArray(), dependencies, new GeneratedClrTypeInfo(null, null, infos));
	}
}
