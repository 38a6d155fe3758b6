/*
 * Spreads room navigation over a fixed array of connection handlers, and the first handler
 * reporting a room gives the current room. Joining first checks that some handler can reach the
 * target. If the region is empty and a handler also pings regions, it fills the region with the
 * lowest-ping one. It then joins through each able handler and leaves through every other, in
 * array order. Leave, close, dispose and event subscription go to every handler in turn, and
 * completion waits for all handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

public class RoomNavigator : NavigatorBase, IRoomNavigation, IDisposable
{
	/// <summary>
	/// The array is stored as given, not copied, and its order sets lookup and call order
	/// everywhere below.
	/// </summary>
	public RoomNavigator(NetworkConnector config, params IConnectionHandler[] connectionHandlers)
	{
		Config = config;
		this.connectionHandlers = connectionHandlers;
	}

	/// <summary>
	/// A room can be entered when it is not the current one and a handler can follow into it.
	/// </summary>
	public bool CanNavigateTo(SessionInfo targetRoomInstance)
	{
		// A null target, or one with a null or empty id, fails before any handler is asked.
		return !string.IsNullOrEmpty(targetRoomInstance?.SessionId) && targetRoomInstance.SessionId != CurrentRoomId
			&& ConnectionHandlers.Any(handler => handler.CanNavigateTo(targetRoomInstance));
	}

	public SessionInfo CurrentRoom
	{
		get
		{
			// Handlers are asked in array order; if none reports a room, the result is null.
			return ConnectionHandlers.Select(handler => handler.CurrentRoom).FirstOrDefault(room => room != null);
		}
	}

	public string CurrentRoomId
	{
		get
		{
			return CurrentRoom?.SessionId;
		}
	}

	private IEnumerable<IConnectionHandler> ConnectionHandlers
	{
		get
		{
			return connectionHandlers;
		}
	}

	private IRegionPinger RegionPinger
	{
		get
		{
			// The first handler that also implements IRegionPinger is used; the result is null
			// when none does.
			return connectionHandlers.OfType<IRegionPinger>().FirstOrDefault();
		}
	}

	public Task Completion
	{
		get
		{
			// With no handlers, WhenAll over an empty sequence is already complete.
			return Task.WhenAll(ConnectionHandlers.Select(handler => handler.Completion));
		}
	}

	public async Task LeaveAsync([Optional] CancellationToken cancellationToken)
	{
		foreach (IConnectionHandler handler in ConnectionHandlers)
		{
			await handler.LeaveAsync(cancellationToken);
		}
	}

	public async Task<SessionInfo> JoinAsync(SessionInfo targetRoomInstance, object pauseToken, [Optional] CancellationToken cancellationToken)
	{
		if (!CanNavigateTo(targetRoomInstance))
		{
			throw new InvalidOperationException("Can't navigate to room " + targetRoomInstance?.SessionId);
		}
		if (string.IsNullOrEmpty(Config.Region) && RegionPinger != null)
		{
			IReadOnlyDictionary<string, int> pings = await RegionPinger.GetRegionPingsAsync(Config.Timeout);
			// For example, pings of a=40 and b=25 pick b; an empty ping map leaves Region null.
			Config.Region = pings.OrderBy(ping => ping.Value).Select(ping => ping.Key).FirstOrDefault();
		}
		foreach (IConnectionHandler handler in ConnectionHandlers)
		{
			if (handler.CanNavigateTo(targetRoomInstance))
			{
				// Handlers run one at a time, so an exception stops the later handlers from
				// joining or leaving.
				await handler.JoinAsync(targetRoomInstance, pauseToken, cancellationToken);
			}
			else
			{
				await handler.LeaveAsync(cancellationToken);
			}
		}
		// The current room is read again after every handler has acted, so it reflects the new
		// state.
		return CurrentRoom;
	}

	public async Task CloseAsync([Optional] CancellationToken cancellationToken)
	{
		foreach (IConnectionHandler handler in ConnectionHandlers)
		{
			await handler.CloseAsync(cancellationToken);
		}
	}

	public void Dispose()
	{
		foreach (IConnectionHandler handler in ConnectionHandlers)
		{
			handler.Dispose();
		}
	}

	/// <summary>
	/// Every handler awaits the given handler with the cause when its connection ends.
	/// </summary>
	public void OnRoomEvent(MessageHandler handler)
	{
		foreach (IConnectionHandler connection in ConnectionHandlers)
		{
			connection.OnRoomEvent(handler);
		}
	}

	private readonly IConnectionHandler[] connectionHandlers;

	public readonly NetworkConnector Config;
}
