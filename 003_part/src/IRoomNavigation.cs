/*
 * Contract for moving a client between rooms. It reports the current room and checks whether a
 * target is reachable. It can join, leave or close, subscribe to room events, expose a completion
 * task, and be disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

public interface IRoomNavigation : IDisposable
{
	SessionInfo CurrentRoom { get; }

	string CurrentRoomId { get; }

	bool CanNavigateTo(SessionInfo targetRoomInstance);

	Task LeaveAsync([Optional] CancellationToken cancellationToken);

	Task<SessionInfo> JoinAsync(SessionInfo targetRoomInstance, object pauseToken, [Optional] CancellationToken cancellationToken);

	Task CloseAsync([Optional] CancellationToken cancellationToken);

	void OnRoomEvent(MessageHandler handler);

	Task Completion { get; }
}
