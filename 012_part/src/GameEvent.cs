/*
 * Serializable event that exposes its kind as a ConnectionHandle and its source as a
 * ConnectionInfo. Its values are untyped objects looked up by string key, so callers must cast
 * them.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000012")]
public interface GameEvent : IDictionarySerializable
{
    [Token(Token = "0x17000008")]
    ConnectionHandle EventType
    {
        [Token(Token = "0x6000048")]
        get;
    }

    [Token(Token = "0x17000009")]
    ConnectionInfo Source
    {
        [Token(Token = "0x6000049")]
        get;
    }

    [Token(Token = "0x600004A")]
    object GetValue(string key);
}
