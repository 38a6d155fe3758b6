/*
 * Two-state flag with Constant as zero, the default, and Var as one.
 */
using Il2CppDummyDll;

[Token(Token = "0x200000D")]
public enum Mutability : int
{
    [Token(Token = "0x4000010")]
    Constant = 0,
    [Token(Token = "0x4000011")]
    Var = 1,
}
