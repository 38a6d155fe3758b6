/// <summary>
/// Bit flags for build kinds that combine with bitwise OR.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000002")]
[System.Flags]
public enum BuildKind
{
    [Il2CppDummyDll.Token(Token = "0x4000002")]
    Release = 1,
    [Il2CppDummyDll.Token(Token = "0x4000003")]
    Debug = 2,
    [Il2CppDummyDll.Token(Token = "0x4000004")]
    Promo = 4,
    /// <summary>
    /// 7 is 1 | 2 | 4, so All sets every listed kind.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x4000005")]
    All = 7,
}
