/*
 * Callback receiving a notification and its handler context; IPlatformClient.NotificationArrived
 * uses it.
 */
using Il2CppDummyDll;
using BelriTro.PlatformNotifications;

[Token(Token = "0x2000008")]
public delegate void PlatformNotificationHandler(PlatformNotification notification, PlatformNotificationHandlerContext context);
