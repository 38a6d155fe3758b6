using System;
using Google.Protobuf;
using BelriTro.CodeGen.Attributes;

/// <summary>
/// Maps GizmoData to and from network bytes.
/// </summary>
[GeneratedSerializer]
public class GizmoProtobufConverter : ComponentSerializerBase<BelriTro.Components.GizmoData>
{
    public override BelriTro.Components.GizmoData DefaultValue => default(BelriTro.Components.GizmoData);

    protected override int TypeId => 2;

    /// <summary>
    /// Writes each value as protobuf fields: gizmoType (1).
    /// </summary>
    protected override bool TrySerialize(ReadOnlySpan<BelriTro.Components.GizmoData> values, SerializationContext context, out ReadOnlySpan<byte> bytes)
    {
        byte[] buffer = context.GetBuffer(values.Length * 32);
        var output = new CodedOutputStream(buffer);
        foreach (var value in values)
        {
            output.WriteTag(1, WireFormat.WireType.Varint);
            output.WriteEnum((int)value.gizmoType);
        }
        output.Flush();
        bytes = new ReadOnlySpan<byte>(buffer, 0, (int)output.Position);
        return true;
    }

    /// <summary>
    /// Reads the fields TrySerialize writes into values at index; false when the bytes hold no such
    /// message.
    /// </summary>
    protected override bool TryDeserialize(int index, Span<BelriTro.Components.GizmoData> values, in ReadOnlySpan<byte> bytes)
    {
        var value = DefaultValue;
        try
        {
            var input = new CodedInputStream(bytes.ToArray());
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 1:
                        value.gizmoType = (BelriTro.Components.GizmoType)input.ReadEnum();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
        catch (InvalidProtocolBufferException)
        {
            return false;
        }
        values[index] = value;
        return true;
    }
}
