using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Room session that joins, leaves and closes rooms through a set of connection handlers.
/// </summary>
public class RoomNavigator : NavigatorBase, IRoomSession, IDisposable
{
	public bool CanNavigateTo(SessionInfo targetRoomInstance)
	{
		return default(bool);
	}

	public SessionInfo CurrentRoom
	{
		get
		{
			return null;
		}
	}

	public string CurrentRoomId
	{
		get
		{
			return null;
		}
	}

	private IEnumerable<IConnectionHandler> ConnectionHandlers
	{
		get
		{
			return null;
		}
	}

	private IRegionPinger RegionPinger
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Task exposed for callers that need to await the end of the session.
	/// </summary>
	public Task Completion
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Cancellation is optional; omitting it yields the default token, which never cancels.
	/// </summary>
	public Task LeaveAsync([Optional] CancellationToken cancellationToken)
	{
		return null;
	}

	/// <summary>
	/// The pause token is passed as an untyped object; the target room describes which instance to
	/// enter.
	/// </summary>
	public Task<SessionInfo> JoinAsync(SessionInfo targetRoomInstance, object pauseToken, [Optional] CancellationToken cancellationToken)
	{
		return null;
	}

	public Task CloseAsync([Optional] CancellationToken cancellationToken)
	{
		return null;
	}

	public void Dispose()
	{
	}

	public void OnRoomEvent(MessageHandler handler)
	{
	}

	private readonly IConnectionHandler[] connectionHandlers;

	public readonly NetworkConnector Config;
}
