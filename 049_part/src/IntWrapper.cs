/*
 * Holds a single 32-bit integer as a protobuf message and handles copying, comparing, hashing and
 * conversion to and from the wire format, where the integer is field 1 written as a varint.
 * WriteTo and CalculateSize both skip the field when it is zero, and they must stay in step so
 * that a parent writing this as a length-prefixed message frames it correctly. The two MergeFrom
 * overloads fill the value either from another instance or from a stream. Its descriptor comes
 * from IntWrapperReflection2.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public sealed partial class IntWrapper : pb::IMessage<IntWrapper> {
  /// <summary>
  /// One shared parser whose factory supplies a fresh empty instance for each parse, which
  /// MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<IntWrapper> _parser = new pb::MessageParser<IntWrapper>(() => new IntWrapper());

  private int value_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IntWrapper() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IntWrapper(IntWrapper other) : this() {
    value_ = other.value_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<IntWrapper> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // The first access runs the reflection class's static constructor, which builds the file
    // descriptor.
    get { return IntWrapperReflection2.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public IntWrapper Clone() {
    return new IntWrapper(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Value {
    get { return value_; }
    set {
      value_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as IntWrapper);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(IntWrapper other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Value != other.Value) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Zero adds nothing, so a default instance hashes to 1, in line with zero being left off the
    // wire; for example, Value 7 gives 1 ^ 7 = 6.
    if (Value != 0) hash ^= Value.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Value != 0) {
      // Tag 8 is field 1 with wire type 0 (varint); a zero value writes nothing at all.
      output.WriteRawTag(8);
      output.WriteEnum((int) Value);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Value != 0) {
      // One tag byte plus the varint length: 300 takes 2 bytes, for 3 in total, while a negative
      // value is sign-extended to 10 bytes, for 11.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Value);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(IntWrapper other) {
    if (other == null) {
      return;
    }
    // A zero in other cannot be told apart from unset, so it never clears a value here: merging 0
    // into 5 leaves 5.
    if (other.Value != 0) {
      Value = other.Value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop; any tag other than 8 is skipped,
    // so unknown fields are dropped instead of causing a failure.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // If tag 8 appears more than once, each occurrence overwrites the last, so the final one
          // wins.
          value_ = input.ReadEnum();
          break;
        }
      }
    }
  }
}
#endregion Designer generated code
