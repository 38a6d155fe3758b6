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
        bytes = WriteMessage(values, context, (output, value) =>
        {
            output.WriteTag(1, WireFormat.WireType.Varint);
            output.WriteEnum((int)value.gizmoType);
        });
        return true;
    }

    /// <summary>
    /// Reads the fields TrySerialize writes into values at index; false when the bytes hold no such
    /// message.
    /// </summary>
    protected override bool TryDeserialize(int index, Span<BelriTro.Components.GizmoData> values, in ReadOnlySpan<byte> bytes)
    {
        return TryReadMessage(index, values, bytes, (CodedInputStream input, int field, ref BelriTro.Components.GizmoData value) =>
        {
            switch (field)
            {
                case 1:
                    value.gizmoType = (BelriTro.Components.GizmoType)input.ReadEnum();
                    return true;
            }
            return false;
        });
    }
}
