/*
 * Callback that passes a Challenge with its previous and current integer values.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000016")]
public delegate void ProgressHandler(Challenge challenge, int previousValue, int currentValue);
