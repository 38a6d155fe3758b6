/*
 * Contract for a disposable feed bound to one channel, identified by ChannelId and ChannelName,
 * that raises NotificationArrived with each incoming notification and offers read and peek access.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x2000012")]
public interface INotificationFeed : IDisposable
{
	[Token(Token = "0x1400000A")]
	event Action<PlatformNotification> NotificationArrived;

	[Token(Token = "0x17000005")]
	string ChannelId { [Token(Token = "0x600005D")] get; }

	[Token(Token = "0x17000006")]
	string ChannelName { [Token(Token = "0x600005E")] get; }

	[Token(Token = "0x600005F")]
	NotificationRequest ReadAll();

	[Token(Token = "0x6000060")]
	NotificationRequest ReadUnread();

	/// <summary>
	/// Unlike the two read methods, returns a single notification directly rather than a
	/// NotificationRequest.
	/// </summary>
	[Token(Token = "0x6000061")]
	PlatformNotification Peek();
}
