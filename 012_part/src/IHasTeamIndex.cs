/*
 * Adds a read-only integer team index to the Rank from ICollectionBase.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000037")]
public interface IHasTeamIndex : ICollectionBase
{
    [Token(Token = "0x17000023")]
    int TeamIndex
    {
        [Token(Token = "0x60000E4")]
        get;
    }
}
