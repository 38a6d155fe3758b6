/*
 * Builds the payload file descriptor once, declaring one message whose field 1 is a
 * TriangleMessage, and links it to the PayloadMessage2 type, its parser and its UnknownFields
 * property.
 */
using pbr = global::Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public static class PayloadReflection4 {
  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// PayloadMessage2 is message 85 of its file; its field refers to ScaledSampleReflection's TriangleMessage.
  /// </summary>
  static PayloadReflection4() {
    // Reading ScaledSampleReflection.Descriptor here runs that class's static constructor first,
    // so its descriptor already exists when this one is built.
    descriptor = DescriptorBuilder.Build("payload.proto", new[] { ScaledSampleReflection.Descriptor }, 85,
        new[] { DescriptorBuilder.Message("PayloadMessage2", DescriptorBuilder.Field("triangle", 1, pbr::FieldDescriptorProto.Types.Type.Message, "TriangleMessage")) },
        new[] { new pbr::GeneratedClrTypeInfo(typeof(PayloadMessage2), PayloadMessage2.Parser, new[] { "UnknownFields" }, null, null, null, null) });
  }

  public static pbr::FileDescriptor Descriptor {
    get {
      return descriptor;
    }
  }
  #endregion
}
#endregion Designer generated code
