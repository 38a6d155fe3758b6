/*
 * Callback with the same signature as PlatformNotificationHandler;
 * IPlatformClient.NotificationHandled uses it.
 */
using Il2CppDummyDll;
using BelriTro.PlatformNotifications;

[Token(Token = "0x200000A")]
public delegate void PlatformNotificationCallback(PlatformNotification notification, PlatformNotificationHandlerContext context);
