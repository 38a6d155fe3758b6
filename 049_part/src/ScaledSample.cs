/*
 * A protobuf message with two int32 values, a float and an optional nested TriangleMessage,
 * numbered 1 to 4; the nested message is exposed as UnknownFields. Each field is written, sized
 * and hashed only when it is not zero or null. MergeFrom from another instance likewise copies
 * only those fields, so default values behave as unset. Parsing accepts fields in any order and
 * merges a repeated nested field into the existing one. The descriptor comes from
 * ScaledSampleReflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public sealed partial class ScaledSample : pb::IMessage<ScaledSample> {
  private static readonly pb::MessageParser<ScaledSample> _parser = new pb::MessageParser<ScaledSample>(() => new ScaledSample());

  private int firstValue_;
  private int secondValue_;
  /// <summary>
  /// Every check uses != 0F, and -0F equals 0F, so a negative-zero ratio is not written, hashed or
  /// merged.
  /// </summary>
  private float ratio_;
  private TriangleMessage triangle_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ScaledSample() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ScaledSample(ScaledSample other) : this() {
    firstValue_ = other.firstValue_;
    secondValue_ = other.secondValue_;
    ratio_ = other.ratio_;
    // Deep-copies the nested message; the scalar fields are value types and copy directly.
    triangle_ = other.triangle_ != null ? other.triangle_.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ScaledSample> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return ScaledSampleReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ScaledSample Clone() {
    return new ScaledSample(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int FirstValue {
    get { return firstValue_; }
    set {
      firstValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int SecondValue {
    get { return secondValue_; }
    set {
      secondValue_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float Ratio {
    get { return ratio_; }
    set {
      ratio_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TriangleMessage UnknownFields {
    get { return triangle_; }
    set {
      triangle_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ScaledSample);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ScaledSample other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (FirstValue != other.FirstValue) return false;
    if (SecondValue != other.SecondValue) return false;
    // Floats are compared by value, so two distinct instances that both hold a NaN ratio are
    // unequal.
    if (Ratio != other.Ratio) return false;
    if (!object.Equals(triangle_, other.triangle_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Each non-default field is XORed in: FirstValue 3 and SecondValue 5 give 1 ^ 3 ^ 5 = 7, while
    // equal values cancel, so 3 and 3 give 1.
    if (FirstValue != 0) hash ^= FirstValue.GetHashCode();
    if (SecondValue != 0) hash ^= SecondValue.GetHashCode();
    if (Ratio != 0F) hash ^= Ratio.GetHashCode();
    if (triangle_ != null) hash ^= triangle_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each tag is the field number shifted left 3 bits plus the wire type: 8 and 16 are varints
    // for fields 1 and 2, 29 is field 3 as fixed 32-bit, and 34 is field 4 as length-delimited.
    // Fields are written in number order.
    if (FirstValue != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(FirstValue);
    }
    if (SecondValue != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(SecondValue);
    }
    if (Ratio != 0F) {
      output.WriteRawTag(29);
      output.WriteFloat(Ratio);
    }
    if (triangle_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(triangle_);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (FirstValue != 0) {
      // For example, FirstValue 1 takes 1 + 1 = 2 bytes, while -1 takes 1 + 10 = 11 because
      // negative values are sign-extended.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(FirstValue);
    }
    if (SecondValue != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecondValue);
    }
    if (Ratio != 0F) {
      // A float always takes 4 fixed bytes after its 1-byte tag, so no size call is needed.
      size += 1 + 4;
    }
    if (triangle_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(triangle_);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ScaledSample other) {
    if (other == null) {
      return;
    }
    // Only the non-default fields of other overwrite fields here, so a zero in other never clears
    // a value.
    if (other.FirstValue != 0) {
      FirstValue = other.FirstValue;
    }
    if (other.SecondValue != 0) {
      SecondValue = other.SecondValue;
    }
    if (other.Ratio != 0F) {
      Ratio = other.Ratio;
    }
    if (other.triangle_ != null) {
      // Creating the target lets the nested merge keep this instance's existing nested fields.
      if (triangle_ == null) {
        triangle_ = new TriangleMessage();
      }
      triangle_.MergeFrom(other.triangle_);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Tags not listed go to the default branch and are skipped; this includes a known field sent
    // with another wire type, such as field 3 as a varint, which gives tag 24.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          firstValue_ = input.ReadInt32();
          break;
        }
        case 16: {
          secondValue_ = input.ReadInt32();
          break;
        }
        case 29: {
          ratio_ = input.ReadFloat();
          break;
        }
        case 34: {
          // A repeated field 4 merges into one nested message instead of replacing it.
          if (triangle_ == null) {
            triangle_ = new TriangleMessage();
          }
          input.ReadMessage(triangle_);
          break;
        }
      }
    }
  }
}
#endregion Designer generated code
