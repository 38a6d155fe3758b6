/*
 * Callback carrying a success flag, message, DeliveryStatus and details;
 * IPlatformClient.NotificationReceived uses it.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000006")]
public delegate void NotificationReceivedHandler(bool success, string message, DeliveryStatus status, string details);
