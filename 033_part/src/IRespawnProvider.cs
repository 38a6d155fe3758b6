/*
 * Contract exposing a read-only default SpawnPoint for callers that need one.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000034")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82500", Offset = "0x81900")]
public interface IRespawnProvider
{
    [Token(Token = "0x1700007E")]
    SpawnPoint DefaultSpawnPoint { [Token(Token = "0x6000178")] get; }
}
