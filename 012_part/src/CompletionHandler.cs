/*
 * Callback that carries only the Challenge, for its Died and Respawned events.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000015")]
public delegate void CompletionHandler(Challenge challenge);
