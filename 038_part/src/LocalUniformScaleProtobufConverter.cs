/*
 * Encodes LocalUniformScaleData as one protobuf float field and reads it back, under type id 3.
 */
using System;
using Google.Protobuf;
using BelriTro.CodeGen.Attributes;

[GeneratedSerializer]
public class LocalUniformScaleProtobufConverter : ComponentSerializerBase<BelriTro.Components.LocalUniformScaleData>
{
    public override BelriTro.Components.LocalUniformScaleData DefaultValue => default(BelriTro.Components.LocalUniformScaleData);

    protected override int TypeId => 3;

    /// <summary>
    /// Writes each value as protobuf fields: localUniformScale (1).
    /// </summary>
    protected override bool TrySerialize(ReadOnlySpan<BelriTro.Components.LocalUniformScaleData> values, SerializationContext context, out ReadOnlySpan<byte> bytes)
    {
        bytes = WriteMessage(values, context, (output, value) =>
        {
            // Floats go as wire type Fixed32: tag byte 0x0D then four little-endian bytes, so a
            // scale of 1.0 encodes as 0D 00 00 80 3F.
            output.WriteTag(1, WireFormat.WireType.Fixed32);
            output.WriteFloat(value.localUniformScale);
        });
        return true;
    }

    /// <summary>
    /// Reads the fields TrySerialize writes into values at index; false when the bytes hold no such
    /// message.
    /// </summary>
    protected override bool TryDeserialize(int index, Span<BelriTro.Components.LocalUniformScaleData> values, in ReadOnlySpan<byte> bytes)
    {
        return TryReadMessage(index, values, bytes, (CodedInputStream input, int field, ref BelriTro.Components.LocalUniformScaleData value) =>
        {
            switch (field)
            {
                case 1:
                    // ReadFloat takes the four bytes exactly as written, so the scale survives a
                    // round trip unchanged.
                    value.localUniformScale = input.ReadFloat();
                    return true;
            }
            // Other field numbers return false; when field 1 is absent, localUniformScale in value
            // keeps what it held before the read.
            return false;
        });
    }
}
