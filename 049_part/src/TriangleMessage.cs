using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
#pragma warning disable 1591, 0612, 3021

/// <summary>
/// The nested shape that ScaledSample (field 4) and PayloadMessage2 (field 1) carry. None of its
/// fields are known here: they are skipped when read, so the message stays empty.
/// </summary>
public sealed partial class TriangleMessage : pb::IMessage<TriangleMessage> {
  private static readonly pb::MessageParser<TriangleMessage> _parser = new pb::MessageParser<TriangleMessage>(() => new TriangleMessage());

  public static pb::MessageParser<TriangleMessage> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return ScaledSampleReflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TriangleMessage Clone() {
    return new TriangleMessage();
  }

  public override bool Equals(object other) {
    return other is TriangleMessage;
  }

  public bool Equals(TriangleMessage other) {
    return !ReferenceEquals(other, null);
  }

  public override int GetHashCode() {
    return 1;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
  }

  public int CalculateSize() {
    return 0;
  }

  public void MergeFrom(TriangleMessage other) {
  }

  public void MergeFrom(pb::CodedInputStream input) {
    while (input.ReadTag() != 0) {
      input.SkipLastField();
    }
  }
}
