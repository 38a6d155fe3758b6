using System;
using Google.Protobuf;
using BelriTro.CodeGen.Attributes;

/// <summary>
/// Maps the DEPRECATED_ObjectPolicyV1Data component to and from network bytes, keeping the type
/// name as it stands.
/// </summary>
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
        byte[] buffer = context.GetBuffer(values.Length * 32);
        var output = new CodedOutputStream(buffer);
        foreach (var value in values)
        {
            output.WriteTag(1, WireFormat.WireType.Varint);
            output.WriteEnum((int)value.flags);
            output.WriteTag(2, WireFormat.WireType.Varint);
            output.WriteEnum((int)value.scaleRestriction);
            output.WriteTag(3, WireFormat.WireType.Varint);
            output.WriteBool(value.isFrozen);
        }
        output.Flush();
        bytes = new ReadOnlySpan<byte>(buffer, 0, (int)output.Position);
        return true;
    }

    /// <summary>
    /// Reads the fields TrySerialize writes into values at index; false when the bytes hold no such
    /// message.
    /// </summary>
    protected override bool TryDeserialize(int index, Span<BelriTro.Components.DEPRECATED_ObjectPolicyV1Data> values, in ReadOnlySpan<byte> bytes)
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
                        value.flags = (BelriTro.Components.ObjectPolicyEnumFlags)input.ReadEnum();
                        break;
                    case 2:
                        value.scaleRestriction = (BelriTro.Components.ScaleRestrictionMode)input.ReadEnum();
                        break;
                    case 3:
                        value.isFrozen = input.ReadBool();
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
