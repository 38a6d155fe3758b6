/*
 * Disposable contract for looking up room players by entity or Record, listing rooms and players,
 * checking a Record's permission for an entity, raising PlayerChanged, and setting typed options
 * with an optional broadcast.
 */
using System;
using System.Collections.Generic;
using RecNet.Permissions;
using Unity.Entities;

public interface IRoomManager : IDisposable
{
    event PlayerEventHandler PlayerChanged;

    IRoomProvider RoomProvider { get; }

    IEnumerable<IPlayer> Players { get; }

    IReadOnlyList<IPlayer> GetRooms(bool includeEmpty = false);

    IPlayer GetPlayer(Entity entity);

    bool IsPlayerPresent(Entity entity);

    IReadOnlyList<IPlayer> GetPlayers(Entity entity, bool includeSelf = false);

    bool CheckPermission(Entity entity, Record record);

    IPlayer FindPlayer(Record record);

    bool TrySetOption<T>(Record record, RoomPermission permission, bool broadcast, T value);
}
