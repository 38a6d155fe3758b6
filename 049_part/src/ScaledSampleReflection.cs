/*
 * Builds the file descriptor once, in its static constructor; the file holds ScaledSample and a
 * TriangleMessage with no fields, each paired with its generated type, parser and property names.
 * PayloadReflection4 reads its Descriptor property as a dependency in order to resolve
 * TriangleMessage.
 */
using pbr = global::Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public static class ScaledSampleReflection {
  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  static ScaledSampleReflection() {
    // The triangle field names TriangleMessage, which is declared in this same file, so no
    // dependency descriptors are passed.
    descriptor = DescriptorBuilder.Build("scaled_sample.proto", new pbr::FileDescriptor[0], 0,
        new[] {
          DescriptorBuilder.Message("ScaledSample", DescriptorBuilder.Field("first_value", 1, pbr::FieldDescriptorProto.Types.Type.Int32),
              DescriptorBuilder.Field("second_value", 2, pbr::FieldDescriptorProto.Types.Type.Int32), DescriptorBuilder.Field("ratio", 3, pbr::FieldDescriptorProto.Types.Type.Float),
              DescriptorBuilder.Field("triangle", 4, pbr::FieldDescriptorProto.Types.Type.Message, "TriangleMessage")),
          DescriptorBuilder.Message("TriangleMessage")
        },
        new[] {
          new pbr::GeneratedClrTypeInfo(typeof(ScaledSample), ScaledSample.Parser, new[] { "FirstValue", "SecondValue", "Ratio", "UnknownFields" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(TriangleMessage), TriangleMessage.Parser, new string[0], null, null, null, null)
        });
  }

  public static pbr::FileDescriptor Descriptor {
    get {
      return descriptor;
    }
  }
  #endregion
}
#endregion Designer generated code
