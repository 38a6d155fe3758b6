/*
 * Declares the notifier contract: two events, a Start call, try-style reads of a pending data id
 * and of queued notifications, and a Respond call.
 */
using BelriTro.PlatformNotifications;

public interface IPlatformNotifier
{
	event PlatformNotificationHandler NotificationReceived;
	event PlatformNotificationCallback ContextRequested;

	void Start();
	bool TryGetPendingId(out int? dataId);
	bool TryDequeue(out PlatformNotification notification);
	void Respond(PlatformNotification notification, PlatformNotificationHandlerContext context);
}
