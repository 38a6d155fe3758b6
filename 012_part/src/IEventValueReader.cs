/*
 * The nullable return lets a reader report that a GameEvent has no value.
 */
using Il2CppDummyDll;
using System;

[Token(Token = "0x200000C")]
public interface IEventValueReader<T> : IDictionarySerializable where T : struct, IConvertible
{
    [Token(Token = "0x6000031")]
    Nullable<T> ReadValue(GameEvent gameEvent);
}
