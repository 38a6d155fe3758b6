/*
 * Adds a read-only 64-bit Timestamp to the Rank from ICollectionBase.
 */
using Il2CppDummyDll;

[Token(Token = "0x200000B")]
public interface IHasTimestamp : ICollectionBase
{
    [Token(Token = "0x17000004")]
    long Timestamp
    {
        [Token(Token = "0x6000030")]
        get;
    }
}
