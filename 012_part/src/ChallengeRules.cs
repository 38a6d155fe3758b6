/*
 * Pair of integer fields X and Y, at offsets zero and four.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000032")]
public struct ChallengeRules
{
    [FieldOffset(Offset = "0x0")]
    [Token(Token = "0x400005A")]
    public int X;

    [FieldOffset(Offset = "0x4")]
    [Token(Token = "0x400005B")]
    public int Y;
}
