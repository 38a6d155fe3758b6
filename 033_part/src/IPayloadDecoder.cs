/*
 * Contract that turns a read-only span of payload bytes into a MessageBlock.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200009B")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x26280", Offset = "0x25680")]
public interface IPayloadDecoder
{
    [Token(Token = "0x6000446")]
    MessageBlock DecodePayload(ReadOnlySpan<byte> payload);
}
