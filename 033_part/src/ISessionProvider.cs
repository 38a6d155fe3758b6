/*
 * Disposable contract giving an IEntityRemapper session and its data as a Protobuf ByteString.
 */
using System;
using Google.Protobuf;
using Il2CppDummyDll;

[Token(Token = "0x200008B")]
public interface ISessionProvider : IDisposable
{
    [Token(Token = "0x1700012E")]
    IEntityRemapper Session { [Token(Token = "0x600041E")] get; }

    [Token(Token = "0x600041F")]
    ByteString GetSessionData();
}
