/*
 * Callback taking a channel id and message text; IPlatformClient.MessageReceived uses it.
 */
using Il2CppDummyDll;

[Token(Token = "0x200000C")]
public delegate void PlatformMessageHandler(string channelId, string message);
