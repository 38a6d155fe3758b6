using Il2CppDummyDll;

[Token(Token = "0x20000E5")]
internal abstract partial class TreeNodeBase : IRecordRepository
{
}
