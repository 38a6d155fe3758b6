/*
 * Five object lifecycle values; with default numbering, Uninitialized is 0 and Disembodied is 4.
 */
using Il2CppDummyDll;

[Token(Token = "0x200006A")]
public enum ObjectLifecycleState
{
    [Token(Token = "0x4000064")]
    Uninitialized,
    [Token(Token = "0x4000065")]
    Legacy,
    [Token(Token = "0x4000066")]
    Embodied,
    [Token(Token = "0x4000067")]
    Disembodying,
    [Token(Token = "0x4000068")]
    Disembodied
}
