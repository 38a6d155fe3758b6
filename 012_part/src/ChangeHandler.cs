/*
 * Callback that receives a Challenge together with the GameEvent it raised.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000017")]
public delegate void ChangeHandler(Challenge challenge, GameEvent gameEvent);
