using Il2CppDummyDll;

[Token(Token = "0x20000CE")]
internal partial class ItemBatch : IErrorClassifier
{
}
