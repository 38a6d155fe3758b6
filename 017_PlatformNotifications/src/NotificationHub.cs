/*
 * Hub exposing the session channel's three events plus a completion event, with service and packet
 * writer dependencies.
 */
using System;

public class NotificationHub
{
	private const float ReceivedNotificationHandlerInvocationTimeout = 1;

	public event Action<PlatformNotification> MessageReceived;
	public event StatusHandler StatusChanged;
	public event PlatformMessageHandler Closed;
	public event NotificationCompletedHandler Completed;

	/// <summary>
	/// Being readonly, these can only be set in a constructor or initializer.
	/// </summary>
	private readonly IServiceInfo _serviceInfo;
	private readonly PacketWriter _packetWriter;
}
