/*
 * Contract for a queue that reports its DeliveryStatus and user id, fetches pending work as a
 * NotificationRequest, lists its notifications and exposes a parameterless Cleared event.
 */
using System.Collections.Generic;
using Il2CppDummyDll;

[Token(Token = "0x200001C")]
public interface INotificationQueue
{
	[Token(Token = "0x1400001B")]
	event NotificationCompletedHandler Cleared;

	[Token(Token = "0x60000B1")]
	DeliveryStatus GetState();

	[Token(Token = "0x60000B2")]
	NotificationRequest FetchPending();

	[Token(Token = "0x60000B3")]
	string GetUserId();

	[Token(Token = "0x60000B4")]
	List<PlatformNotification> GetAll();

	[Token(Token = "0x60000B5")]
	void Clear();
}
