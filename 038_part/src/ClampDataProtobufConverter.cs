/*
 * Encodes ClampData values as protobuf fields and decodes them back, under type id 1.
 * Serialization writes the target entity as two varints, index then version, followed by the
 * isClamped flag; deserialization matches on field number, so the order of fields in the bytes
 * does not matter.
 */
using System;
using Google.Protobuf;
using BelriTro.CodeGen.Attributes;

[GeneratedSerializer]
public class ClampDataProtobufConverter : ComponentSerializerBase<BelriTro.Components.ClampData>
{
    public override BelriTro.Components.ClampData DefaultValue => default(BelriTro.Components.ClampData);

    protected override int TypeId => 1;

    /// <summary>
    /// Writes each value as protobuf fields: target index (1) and version (2), isClamped (3).
    /// </summary>
    protected override bool TrySerialize(ReadOnlySpan<BelriTro.Components.ClampData> values, SerializationContext context, out ReadOnlySpan<byte> bytes)
    {
        bytes = WriteMessage(values, context, (output, value) =>
        {
            // Each tag is (field number << 3) | wire type, so a value with target index 5, version
            // 1 and isClamped true encodes as 08 05 10 01 18 01.
            output.WriteTag(1, WireFormat.WireType.Varint);
            output.WriteInt32(value.target.Index);
            output.WriteTag(2, WireFormat.WireType.Varint);
            output.WriteInt32(value.target.Version);
            output.WriteTag(3, WireFormat.WireType.Varint);
            output.WriteBool(value.isClamped);
        });
        return true;
    }

    /// <summary>
    /// Reads the fields TrySerialize writes into values at index; false when the bytes hold no such
    /// message.
    /// </summary>
    protected override bool TryDeserialize(int index, Span<BelriTro.Components.ClampData> values, in ReadOnlySpan<byte> bytes)
    {
        return TryReadMessage(index, values, bytes, (CodedInputStream input, int field, ref BelriTro.Components.ClampData value) =>
        {
            switch (field)
            {
                case 1:
                    value.target.Index = input.ReadInt32();
                    return true;
                case 2:
                    value.target.Version = input.ReadInt32();
                    return true;
                case 3:
                    value.isClamped = input.ReadBool();
                    return true;
            }
            // Any field number other than 1 to 3 makes the callback return false; a field missing
            // from the bytes leaves that member of value as it was before the read.
            return false;
        });
    }
}
