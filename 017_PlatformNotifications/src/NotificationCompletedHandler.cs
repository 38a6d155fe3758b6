/*
 * Parameterless callback type used by the Cleared events of the queue and client.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000007")]
public delegate void NotificationCompletedHandler();
