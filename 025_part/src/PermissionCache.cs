/*
 * Answers and changes room permission options for the local client. A read checks a fixed defaults
 * table, then a gate made of the shared VoteKickSession state, the permission's PermissionMask bit
 * and IsLocked, and then asks the current room's IPlayer, taken from RoomManager's provider or
 * else from RoomHost. A write needs a current room whose Record is not the local anonymous one and
 * refuses default keys. While the session has a target, it may also register a codec and a change
 * listener, and it then hands the value to the stored codec. Reset may run the room integrity
 * check.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using static Logger;
using RecNet;
using RecNet.Permissions;
using BelriTro.Datastructures;
using BelriTro.NoEngine.Common.Runtime;
using BelriTro.PrefParsers;
using BelriTro.Utilities;
using UJect;
using UJect.Hooking;
using UnityEngine;
using Unity.Entities;

internal partial class PermissionCache : SlotOptions
{
    /// <summary>
    /// These permissions are answered without the session or room: HasPermission returns the stored
    /// value, which is true for both entries, while CreatePermission and SetPermission return false
    /// for these keys. ResolveBoxedPermission does not read this table.
    /// </summary>
    private readonly Dictionary<RoomPermission, bool> defaultPermissions = new Dictionary<RoomPermission, bool>(3)
    {
        { RoomPermission.CAN_USE_PLAY_GIZMOS_TOGGLE, true },
        { RoomPermission.CAN_USE_MAKER_PEN, true }
    };

    private readonly Dictionary<RoomPermission, SerializerCodec> codecs = new Dictionary<RoomPermission, SerializerCodec>(0);

    private readonly ItemCatalog catalog = new ItemCatalog(33554432L);

    /// <summary>
    /// Only the Allowed half of the room's option tuple is returned; its value is discarded.
    /// </summary>
    public bool HasPermission(RoomPermission permission)
    {
        bool result;
        // INVALID is -1 and is refused before any shift, because in C# 1 << -1 uses only the low
        // five bits of the count and would test bit 31.
        if (permission != RoomPermission.INVALID)
        {
            // Example: CAN_USE_MAKER_PEN hits this table and yields true even when no room or
            // session exists.
            if (!defaultPermissions.TryGetValue(permission, out var value))
            {
                SessionState<SerializerCodec, RoomPermission> instance = VoteKickSession.Instance;
                // Denies when the vote-kick session is fully empty, the mask bit is set, or the
                // permission is locked. For CAN_TALK (6) the bit is 1 << 6 = 64.
                if (((instance.Current.Target == null && instance.Voters.Count <= 0 && instance.Exempt.Count <= 0 && !instance.IsPending) || PermissionMask.IsSet(1 << (int)permission)) || IsLocked(permission))
                {
                    result = false;
                }
                else
                {
                    bool flag = IsRoomScoped(permission);
                    IRoomProvider provider = RoomManager.Instance.RoomProvider;
                    if (provider == null)
                    {
                        // RoomHost's room is the local player's own; before the local player joins
                        // it is null, which ends in the log-and-deny path.
                        provider = RoomHost.Instance;
                    }
                    IPlayer player = provider.CurrentRoom;
                    if (player != null)
                    {
                        return player.ReadOption<SerializerCodec>(permission).Item1;
                    }
                    VerboseLogging.Log("Trying to check permission, but the network manager is null!", flag ? LogCategories.ROOM : LogCategories.ROOM_NETWORKING);
                    result = false;
                }
            }
            else
            {
                result = value;
            }
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Returns false for INVALID, for no current room, for a room whose Record equals the local
    /// anonymous record, for a key in the defaults table, or when no codec is stored; otherwise it
    /// returns the codec's TrySetOption result.
    /// </summary>
    public bool CreatePermission<T>(RoomPermission permission, bool broadcast, T value) where T : new()
    {
        bool result;
        if (permission != RoomPermission.INVALID)
        {
            IRoomProvider provider = RoomManager.Instance.RoomProvider;
            if (provider == null)
            {
                provider = RoomHost.Instance;
            }
            IPlayer player = provider.CurrentRoom;
            if (player != null && player.Permission != RoomManager.Instance.LocalRecord.Anonymous)
            {
                if (!defaultPermissions.ContainsKey(permission))
                {
                    // ~BindingFlags.Default sets every flag bit, because Default is zero; caching
                    // stays enabled.
                    TypeHasher create = TypeHasher.GetCreate<T>(disableCaching: false, ~BindingFlags.Default);
                    // Codec and listener registration happen only while the refreshed session has
                    // a target; otherwise the write relies on a codec stored earlier.
                    if (VoteKickSession.Instance.Refresh().Current.Target != null)
                    {
                        RegisterCodec(permission, value, create, delegate
                        {
                            // The listener captures player, permission, broadcast and value, so
                            // each later change to this permission writes that same value, with
                            // the same broadcast flag, to the local player's option again.
                            player.PermissionChanged += changedPermission =>
                            {
                                if (changedPermission == permission)
                                {
                                    RoomManager.Instance.FindPlayer(RoomManager.Instance.LocalRecord).WriteOption<T>(permission, broadcast, value);
                                }
                            };
                        });
                    }
                    // Using ?. with ?? turns a missing codec into false instead of an exception.
                    result = GetCodec(permission)?.TrySetOption(player.Permission, permission, broadcast, value) ?? false;
                }
                else
                {
                    result = default(bool);
                }
            }
            else
            {
                result = default(bool);
            }
        }
        else
        {
            result = default(bool);
        }
        return result;
    }

    /// <summary>
    /// Skips the defaults table and returns (false, default(T)) for INVALID, for a denied gate, or
    /// when there is no current room.
    /// </summary>
    public (bool Allowed, T Value) ResolveBoxedPermission<T>(RoomPermission permission) where T : new()
    {
        if (permission != RoomPermission.INVALID)
        {
            SessionState<SerializerCodec, RoomPermission> instance = VoteKickSession.Instance;
            // This is the exact negation of HasPermission's deny test: some session state is
            // present, the mask bit is clear, and the permission is not locked.
            if ((instance.Current.Target != null || instance.Voters.Count > 0 || instance.Exempt.Count > 0 || instance.IsPending) && !PermissionMask.IsSet(1 << (int)permission) && !IsLocked(permission))
            {
                bool flag = IsRoomScoped(permission);
                IRoomProvider provider = RoomManager.Instance.RoomProvider;
                if (provider == null)
                {
                    provider = RoomHost.Instance;
                }
                IPlayer player = provider.CurrentRoom;
                if (player != null)
                {
                    return player.ReadOption<T>(permission);
                }
                VerboseLogging.Log("Trying to check permission, but the network manager is null!", flag ? LogCategories.ROOM : LogCategories.ROOM_NETWORKING);
            }
        }
        return default((bool, T));
    }

    /// <summary>
    /// Untyped counterpart of CreatePermission with the same refusals, except that the codec type
    /// comes from the runtime type of value and the listener is attached to RoomManager's
    /// PlayerChanged rather than the room's PermissionChanged.
    /// </summary>
    public bool SetPermission(RoomPermission permission, bool broadcast, object value)
    {
        bool result;
        if (permission != RoomPermission.INVALID)
        {
            IRoomProvider provider = RoomManager.Instance.RoomProvider;
            if (provider == null)
            {
                provider = RoomHost.Instance;
            }
            IPlayer player = provider.CurrentRoom;
            if (player != null && player.Permission != RoomManager.Instance.LocalRecord.Anonymous)
            {
                if (!defaultPermissions.ContainsKey(permission))
                {
                    // value must be non-null, because GetType on a null reference throws
                    // NullReferenceException before any later step.
                    Type type = value.GetType();
                    TypeHasher create = TypeHasher.GetCreate(type, disableCaching: false, ~BindingFlags.Default);
                    if (VoteKickSession.Instance.Refresh().Current.Target != null)
                    {
                        RegisterCodec(permission, value, create, delegate
                        {
                            IRoomManager roomManager = RoomManager.Instance;
                            // The handler built for the runtime type is cast to
                            // PlayerEventHandler; a delegate of any other type makes this cast
                            // throw InvalidCastException.
                            Delegate handler = CreateChangeHandler(permission, type, broadcast, value);
                            roomManager.PlayerChanged += (PlayerEventHandler)handler;
                        });
                    }
                    result = GetCodec(permission)?.TrySetOption(player.Permission, permission, broadcast, value) ?? false;
                }
                else
                {
                    result = default(bool);
                }
            }
            else
            {
                result = default(bool);
            }
        }
        else
        {
            result = default(bool);
        }
        return result;
    }

    /// <summary>
    /// Object-typed twin of the generic read; a denied call or one with no room yields (false,
    /// null).
    /// </summary>
    public (bool Allowed, object Value) ResolveBoxedPermission(RoomPermission permission)
    {
        if (permission != RoomPermission.INVALID)
        {
            SessionState<SerializerCodec, RoomPermission> instance = VoteKickSession.Instance;
            if ((instance.Current.Target != null || instance.Voters.Count > 0 || instance.Exempt.Count > 0 || instance.IsPending) && !PermissionMask.IsSet(1 << (int)permission) && !IsLocked(permission))
            {
                bool flag = IsRoomScoped(permission);
                IRoomProvider provider = RoomManager.Instance.RoomProvider;
                if (provider == null)
                {
                    provider = RoomHost.Instance;
                }
                IPlayer player = provider.CurrentRoom;
                if (player != null)
                {
                    return player.ReadOption<object>(permission);
                }
                VerboseLogging.Log("Trying to check permission, but the network manager is null!", flag ? LogCategories.ROOM : LogCategories.ROOM_NETWORKING);
            }
        }
        return default((bool, object));
    }

    private SerializerCodec GetCodec(RoomPermission permission)
    {
        if (!codecs.TryGetValue(permission, out var value))
        {
            return null;
        }
        return value;
    }

    /// <summary>
    /// Does nothing while a vote-kick session is running, that is, while its status is neither None
    /// nor Finished. Otherwise it checks whether the local player is a session participant; if not,
    /// and no players are connected, it invokes the integrity callback with the instance id.
    /// </summary>
    public void Reset()
    {
        if (VoteKickSession.Instance.Status != SessionStatus.None && VoteKickSession.Instance.Status != SessionStatus.Finished)
        {
            return;
        }

        NetworkManager instance = NetworkManager.Instance;
        bool flag = false;
        if (instance.LocalPlayer != null)
        {
            VoteKickSession instance2 = VoteKickSession.Instance;
            if (VoteKickSession.Instance.Refresh().Current.Target == null)
            {
                foreach (Entity participant in instance2.Participants)
                {
                    if (participant.Equals(NetworkManager.Instance.LocalPlayer))
                    {
                        flag = true;
                        break;
                    }
                }
            }
        }
        // Example: with the local player absent from participants and PlayerCount 0, the check
        // runs; with PlayerCount 3 it returns here; if the local player was found, both steps are
        // skipped.
        if (!flag)
        {
            if (instance.PlayerCount > 0)
            {
                return;
            }
            if (instance.CheckIntegrityAgainstRoom != null)
            {
                instance.CheckIntegrityAgainstRoom(instance.InstanceId);
            }
        }
    }
}
