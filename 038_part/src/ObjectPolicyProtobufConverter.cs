/*
 * Encodes DEPRECATED_ObjectPolicyV1Data values as protobuf fields and decodes them, under type id
 * 4. Two enums, flags and scaleRestriction, travel as varints of their int values, followed by the
 * isFrozen bool; deserialization matches on field number and casts the numbers back to the enum
 * types.
 */
using System;
using Google.Protobuf;
using BelriTro.CodeGen.Attributes;

[GeneratedSerializer]
public class ObjectPolicyProtobufConverter : ComponentSerializerBase<BelriTro.Components.DEPRECATED_ObjectPolicyV1Data>
{
    public override BelriTro.Components.DEPRECATED_ObjectPolicyV1Data DefaultValue => default(BelriTro.Components.DEPRECATED_ObjectPolicyV1Data);

    protected override int TypeId => 4;

    /// <summary>
    /// Writes each value as protobuf fields: flags (1), scaleRestriction (2), isFrozen (3).
    /// </summary>
    protected override bool TrySerialize(ReadOnlySpan<BelriTro.Components.DEPRECATED_ObjectPolicyV1Data> values, SerializationContext context, out ReadOnlySpan<byte> bytes)
    {
        bytes = WriteMessage(values, context, (output, value) =>
        {
            output.WriteTag(1, WireFormat.WireType.Varint);
            // The whole flags value goes as one number, so several combined flags share a single
            // varint; flags equal to 5 encode as 08 05.
            output.WriteEnum((int)value.flags);
            output.WriteTag(2, WireFormat.WireType.Varint);
            output.WriteEnum((int)value.scaleRestriction);
            output.WriteTag(3, WireFormat.WireType.Varint);
            output.WriteBool(value.isFrozen);
        });
        return true;
    }

    /// <summary>
    /// Reads the fields TrySerialize writes into values at index; false when the bytes hold no such
    /// message.
    /// </summary>
    protected override bool TryDeserialize(int index, Span<BelriTro.Components.DEPRECATED_ObjectPolicyV1Data> values, in ReadOnlySpan<byte> bytes)
    {
        return TryReadMessage(index, values, bytes, (CodedInputStream input, int field, ref BelriTro.Components.DEPRECATED_ObjectPolicyV1Data value) =>
        {
            switch (field)
            {
                case 1:
                    // The cast does not check the number, so a value with no named member is kept
                    // as it arrived.
                    value.flags = (BelriTro.Components.ObjectPolicyEnumFlags)input.ReadEnum();
                    return true;
                case 2:
                    value.scaleRestriction = (BelriTro.Components.ScaleRestrictionMode)input.ReadEnum();
                    return true;
                case 3:
                    value.isFrozen = input.ReadBool();
                    return true;
            }
            // Field numbers other than 1 to 3 return false; absent fields leave that member of
            // value unchanged.
            return false;
        });
    }
}
