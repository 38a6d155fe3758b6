using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Photon.Realtime;
using UnityEngine;

/// <summary>
/// A connection to the realtime service through a client of type T: it connects with the settings
/// of its NetworkConnector, joins, leaves and closes rooms, and awaits its room event handlers with
/// the cause whenever the connection ends.
/// </summary>
public abstract class RealtimeConnection<T> : IConnectionHandler, IDisposable where T : ConnectionProtocol, new()
{
	protected readonly T Protocol = new T();

	protected readonly NetworkConnector Config;

	private readonly List<MessageHandler> roomEventHandlers = new List<MessageHandler>();

	private readonly TaskCompletionSource<bool> completion = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

	protected RealtimeConnection(NetworkConnector config)
	{
		Config = config;
		Protocol.Client.StateChanged += OnClientStateChanged;
	}

	public SessionInfo CurrentRoom { get; private set; }

	public string CurrentRoomId => CurrentRoom?.SessionId;

	/// <summary>
	/// Ends when the connection is closed or disposed.
	/// </summary>
	public Task Completion => completion.Task;

	protected bool IsDisposed { get; private set; }

	public virtual bool CanNavigateTo(SessionInfo targetRoomInstance)
	{
		return !IsDisposed && !string.IsNullOrEmpty(targetRoomInstance?.SessionId);
	}

	public async Task<SessionInfo> JoinAsync(SessionInfo targetRoomInstance, object pauseToken, [Optional] CancellationToken cancellationToken)
	{
		if (!CanNavigateTo(targetRoomInstance))
		{
			throw new InvalidOperationException(GetType().Name + " can't enter room " + targetRoomInstance?.SessionId);
		}
		if (!Protocol.Client.IsConnected)
		{
			await ConnectAsync(cancellationToken);
		}
		await LeaveAsync(cancellationToken);
		if (!Protocol.Client.OpJoinOrCreateRoom(new EnterRoomParams { RoomName = targetRoomInstance.SessionId }))
		{
			throw new InvalidOperationException(GetType().Name + " could not join room " + targetRoomInstance.SessionId);
		}
		CurrentRoom = targetRoomInstance;
		OnRoomEntered(targetRoomInstance);
		return targetRoomInstance;
	}

	public Task LeaveAsync([Optional] CancellationToken cancellationToken)
	{
		cancellationToken.ThrowIfCancellationRequested();
		Protocol.Client.OpLeaveRoom(false);
		CurrentRoom = null;
		return Task.CompletedTask;
	}

	public async Task CloseAsync([Optional] CancellationToken cancellationToken)
	{
		await LeaveAsync(cancellationToken);
		Protocol.Client.Disconnect();
		completion.TrySetResult(true);
	}

	public void OnRoomEvent(MessageHandler handler)
	{
		lock (roomEventHandlers)
		{
			roomEventHandlers.Add(handler);
		}
	}

	public void Dispose()
	{
		if (IsDisposed)
		{
			return;
		}
		IsDisposed = true;
		OnDisposing();
		Protocol.Client.Disconnect();
		Protocol.Client.StateChanged -= OnClientStateChanged;
		CurrentRoom = null;
		completion.TrySetResult(true);
	}

	/// <summary>
	/// Connects the client with the connector's settings; throws, as the voice connector does, when
	/// the connector is not enabled and ready (offline) or the server refuses.
	/// </summary>
	protected async Task ConnectAsync(CancellationToken cancellationToken)
	{
		AuthenticationValues authValues = await Config.ResolveConnectOptionsAsync(cancellationToken);
		AppSettings settings = Config.GetAppSettings(authValues);
		var address = new ServerAddress(settings.Server, settings.Port);
		if (Config.GetConnectionState(authValues) == ClientMode.Offline)
		{
			throw new InvalidOperationException("Could not connect to " + address + ": " + ClientMode.Offline);
		}
		OnConnecting(address);
		Protocol.Client.AuthValues = authValues;
		Protocol.Client.ConnectUsingSettings(settings);
		if (!Protocol.Client.IsConnectedAndReady)
		{
			throw new InvalidOperationException("Could not connect to " + address + ": " + Protocol.Client.DisconnectedCause);
		}
		OnConnected(address);
	}

	protected virtual void OnDisposing()
	{
	}

	protected virtual void OnRoomEntered(SessionInfo session)
	{
	}

	protected virtual void OnConnecting(ServerAddress address)
	{
	}

	protected virtual void OnConnected(ServerAddress address)
	{
	}

	/// <summary>
	/// A drop clears the current room; a room the client enters by itself (a rejoin after a drop)
	/// becomes the current one.
	/// </summary>
	private void OnClientStateChanged(ClientState previous, ClientState current)
	{
		if (current == ClientState.Disconnected)
		{
			CurrentRoom = null;
			_ = NotifyDisconnectedAsync(Protocol.Client.DisconnectedCause);
		}
		else if (current == ClientState.Joined)
		{
			CurrentRoom ??= new SessionInfo(Protocol.Client.CurrentRoom.Name);
		}
	}

	private async Task NotifyDisconnectedAsync(DisconnectCause cause)
	{
		MessageHandler[] handlers;
		lock (roomEventHandlers)
		{
			handlers = roomEventHandlers.ToArray();
		}
		foreach (MessageHandler handler in handlers)
		{
			try
			{
				await handler(cause);
			}
			catch (Exception exception)
			{
				Debug.LogException(exception);
			}
		}
	}
}
