/*
 * Declares a disposable session channel contract for querying, acknowledging, subscribing and
 * sending notification requests, with three events and a Receive call, plus two delegate types.
 */
using System;
using System.Runtime.InteropServices;

public interface ISessionChannel : IDisposable
{
	NotificationRequest Query(string itemTitle, string itemDescription, params int[] coppaAges);
	void Acknowledge(params int[] coppaAges);
	bool Subscribe(string cardId);
	/// <summary>
	/// Because of the Optional attribute, callers may omit callback, and C# then passes null.
	/// </summary>
	NotificationRequest SendRequest(int dataId, string itemTitle, string itemDescription, string channelId, string channelName, DateTime dateTime, [Optional] Action<NotificationContent> callback);

	event Action<PlatformNotification> MessageReceived;
	event StatusHandler StatusChanged;
	event PlatformMessageHandler Closed;

	PlatformNotification Receive();
}

/// <summary>
/// This delegate passes dataId as a string, while SendRequest takes it as an int.
/// </summary>
public delegate void StatusHandler(
	string dataId, string itemDescription, string channelId, string channelName);

public delegate void PacketHandler(PlatformNotification notification);
