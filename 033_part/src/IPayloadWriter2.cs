/*
 * Disposable contract that writes a read-only byte payload together with a MessageBlock.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200009F")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x26280", Offset = "0x25680")]
public interface IPayloadWriter2 : IDisposable
{
    [Token(Token = "0x600044E")]
    void WritePayload(MessageBlock block, ReadOnlySpan<byte> payload);
}
