/*
 * Contract exposing a single read-only IsAvailable flag that callers can poll.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000055")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82500", Offset = "0x81900")]
public interface IAvailabilityProvider
{
    [Token(Token = "0x170000D0")]
    bool IsAvailable { [Token(Token = "0x60002D4")] get; }
}
