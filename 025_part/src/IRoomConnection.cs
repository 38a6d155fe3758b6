/*
 * Contract for a live room link: it raises state-change and disconnect events, receives room state
 * and sends versioned, timestamped update batches asynchronously, and exposes slots, players,
 * settings and status.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using RecNet.Permissions;
using Unity.Entities;

public interface IRoomConnection
{
    event Action<RoomState> StateChanged;

    event Action Disconnected;

    Record GetSlot(Entity entity);

    Task<RoomState> ReceiveStateAsync(CancellationToken cancellationToken);

    Task SendUpdateAsync(long version, long timestamp, IReadOnlyList<StateUpdate> updates);

    Entity LocalPlayer { get; }

    IEnumerable<Entity> EnumeratePlayers();

    ConnectionConfig ConnectionSettings { get; }

    Filter Status { get; }
}
