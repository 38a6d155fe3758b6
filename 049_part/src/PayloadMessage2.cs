/*
 * Wraps an optional nested TriangleMessage as a protobuf message; the nested message is stored as
 * field 1 and exposed through the UnknownFields property. Null means absent, so the field is
 * skipped when writing and sizing and left out of the hash. Copying, merging and parsing each
 * clone into or merge into a TriangleMessage owned by this instance, so the other instance's
 * nested message is never shared. The descriptor comes from PayloadReflection4.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

public sealed partial class PayloadMessage2 : pb::IMessage<PayloadMessage2> {
  private static readonly pb::MessageParser<PayloadMessage2> _parser = new pb::MessageParser<PayloadMessage2>(() => new PayloadMessage2());

  /// <summary>
  /// Null when the field is absent; it is set only through UnknownFields, the merges and the copy
  /// constructor.
  /// </summary>
  private TriangleMessage triangle_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PayloadMessage2() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PayloadMessage2(PayloadMessage2 other) : this() {
    // Clones the nested message so that the copy and the original can change independently.
    triangle_ = other.triangle_ != null ? other.triangle_.Clone() : null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<PayloadMessage2> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return PayloadReflection4.Descriptor.MessageTypes[85]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public PayloadMessage2 Clone() {
    return new PayloadMessage2(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public TriangleMessage UnknownFields {
    get { return triangle_; }
    // The setter stores the reference as given, so a caller who keeps that reference can later
    // change this message's content.
    set {
      triangle_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as PayloadMessage2);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(PayloadMessage2 other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise uses TriangleMessage's own equality.
    if (!object.Equals(triangle_, other.triangle_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (triangle_ != null) hash ^= triangle_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (triangle_ != null) {
      // Tag 10 is field 1 with wire type 2 (length-delimited); WriteMessage writes the nested size
      // before the nested bytes.
      output.WriteRawTag(10);
      output.WriteMessage(triangle_);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (triangle_ != null) {
      // The tag byte plus the length prefix and the nested bytes; an empty TriangleMessage still
      // costs 2 bytes, so a present but empty field differs from null on the wire.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(triangle_);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(PayloadMessage2 other) {
    if (other == null) {
      return;
    }
    if (other.triangle_ != null) {
      // Creating the target first lets the nested merge combine fields instead of replacing the
      // whole nested message.
      if (triangle_ == null) {
        triangle_ = new TriangleMessage();
      }
      triangle_.MergeFrom(other.triangle_);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // When tag 10 repeats, each later occurrence merges into the same nested message instead
          // of starting a new one.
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
