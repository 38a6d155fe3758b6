using Il2CppDummyDll;
using System;

[Token(Token = "0x200007F")]
internal sealed partial class AutosaveService : IRecordSource, IResourceHandle, IDisposable
{
}
