/*
 * Builds the file descriptor once, in the static constructor: one message with a single int32
 * field numbered 1, tied to the IntWrapper type, its parser and its Value property.
 */
using pbr = global::Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public static class IntWrapperReflection2 {
  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  static IntWrapperReflection2() {
    // No dependency descriptors are passed, and the property name list lines up by position with
    // the declared fields.
    descriptor = DescriptorBuilder.Build("int_wrapper.proto", new pbr::FileDescriptor[0], 0,
        new[] { DescriptorBuilder.Message("IntWrapper", DescriptorBuilder.Field("value", 1, pbr::FieldDescriptorProto.Types.Type.Int32)) },
        new[] { new pbr::GeneratedClrTypeInfo(typeof(IntWrapper), IntWrapper.Parser, new[] { "Value" }, null, null, null, null) });
  }

  public static pbr::FileDescriptor Descriptor {
    get {
      return descriptor;
    }
  }
  #endregion
}
#endregion Designer generated code
