/*
 * Delegate type that checks a ComponentState, passed by readonly reference, using an
 * IPayloadVerifier.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000095")]
public delegate bool PayloadValidator(IPayloadVerifier verifier, in ComponentState state);
