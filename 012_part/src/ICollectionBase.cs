/*
 * Read-only integer Rank, shared by IHasTeamIndex and IHasTimestamp.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000036")]
public interface ICollectionBase
{
    [Token(Token = "0x17000022")]
    int Rank
    {
        [Token(Token = "0x60000E3")]
        get;
    }
}
