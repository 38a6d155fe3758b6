using Il2CppDummyDll;

[Token(Token = "0x20000EB")]
internal partial class TreeWalker : IRecordRepository
{
}
