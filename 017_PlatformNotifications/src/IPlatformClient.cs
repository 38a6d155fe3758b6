/*
 * Contract for a disposable client that connects and disconnects, reports through nine events, and
 * schedules, cancels and queries notifications. Its GetState, GetUserId and FetchPending members
 * have the same signatures as those of INotificationQueue, and its Cleared event uses the same
 * handler type. Scheduling and cancelling both hand back a NotificationRequest instead of
 * completing synchronously.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200001A")]
public interface IPlatformClient : IDisposable
{
	[Token(Token = "0x14000010")]
	event StatusUpdateHandler StatusChanged;

	[Token(Token = "0x14000011")]
	event NotificationReceivedHandler NotificationReceived;

	[Token(Token = "0x14000012")]
	event NotificationCompletedHandler Cleared;

	/// <summary>
	/// Shares its parameter list (notification plus handler context) with NotificationHandled,
	/// though the two use different delegate types.
	/// </summary>
	[Token(Token = "0x14000013")]
	event PlatformNotificationHandler NotificationArrived;

	[Token(Token = "0x14000014")]
	event SessionOpenedHandler SessionOpened;

	[Token(Token = "0x14000015")]
	event ErrorRaisedHandler ErrorRaised;

	[Token(Token = "0x14000016")]
	event PlatformMessageHandler MessageReceived;

	[Token(Token = "0x14000017")]
	event PlatformNotificationCallback NotificationHandled;

	[Token(Token = "0x14000018")]
	event Action Refreshed;

	[Token(Token = "0x17000017")]
	string SessionToken { [Token(Token = "0x600009D")] get; }

	[Token(Token = "0x600009E")]
	void Connect();

	[Token(Token = "0x600009F")]
	void Disconnect();

	[Token(Token = "0x60000A0")]
	DeliveryStatus GetState();

	[Token(Token = "0x60000A1")]
	string GetUserId();

	[Token(Token = "0x60000A2")]
	NotificationRequest FetchPending();

	/// <summary>
	/// onDelivered receives the NotificationContent when the scheduled notification is delivered,
	/// and fireTime is a DateTime.
	/// </summary>
	[Token(Token = "0x60000A3")]
	NotificationRequest ScheduleNotification(int id, string channelId, string channelName, string title, string body, DateTime fireTime, Action<NotificationContent> onDelivered);

	/// <summary>
	/// ids is a params array, so callers may list ids inline; calling with none passes an empty
	/// array.
	/// </summary>
	[Token(Token = "0x60000A4")]
	NotificationRequest CancelNotifications(string channelId, string channelName, params int[] ids);

	/// <summary>
	/// badgeCount is a nullable int, so it can still be null when the method returns true.
	/// </summary>
	[Token(Token = "0x60000A5")]
	bool TryGetBadgeCount(out int? badgeCount);

	[Token(Token = "0x60000A6")]
	bool TryGetNotification(out PlatformNotification notification);
}
