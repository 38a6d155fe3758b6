using pbr = global::Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public static class PayloadReflection4 {
  #region Descriptor
  /// <summary>
  /// Never assigned in the code shown, so Descriptor returns null unless it is set elsewhere in
  /// this partial class.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get {
      return descriptor;
    }
  }
  #endregion
}
#endregion Designer generated code
