/*
 * Supplies an ActionBinding that may be absent, which a null Nullable signals.
 */
using Il2CppDummyDll;
using System;

[Token(Token = "0x200003C")]
public interface IOptionalValueProvider
{
    [Token(Token = "0x1700002C")]
    Nullable<ActionBinding> OptionalValue
    {
        [Token(Token = "0x6000108")]
        get;
    }
}
