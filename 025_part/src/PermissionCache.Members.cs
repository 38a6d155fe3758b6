using System;
using System.Reflection;
using RecNet;
using RecNet.Permissions;
using UJect.Hooking;

/// <summary>
/// The other half of PermissionCache: the shared instance, the locks, and codec registration.
/// </summary>
internal partial class PermissionCache
{
    public static readonly PermissionCache Instance = new PermissionCache();

    /// <summary>
    /// A permission outside the cache's catalog is locked.
    /// </summary>
    private bool IsLocked(RoomPermission permission)
    {
        return catalog.LookupValue(permission) == null;
    }

    /// <summary>
    /// A permission with a registered codec is kept by the room.
    /// </summary>
    private bool IsRoomScoped(RoomPermission permission)
    {
        return codecs.ContainsKey(permission);
    }

    /// <summary>
    /// Registers a codec for values of the hashed type, in place of any earlier one, and then runs
    /// the hook that mirrors later changes; each set's hook runs after the earlier ones, so the
    /// latest value is the one that stays. A value that the earlier codec's type doesn't take
    /// changes nothing, so that codec refuses it.
    /// </summary>
    private void RegisterCodec(RoomPermission permission, object value, TypeHasher create, Action hook)
    {
        if (codecs.TryGetValue(permission, out SerializerCodec earlier) && !earlier.Takes(value))
        {
            return;
        }
        codecs[permission] = new SerializerCodec { Type = create };
        hook();
    }

    /// <summary>
    /// A PlayerEventHandler that writes the value, as its runtime type, to the local player's option.
    /// </summary>
    private Delegate CreateChangeHandler(RoomPermission permission, Type type, bool broadcast, object value)
    {
        MethodInfo write = typeof(IPlayer).GetMethod(nameof(IPlayer.WriteOption)).MakeGenericMethod(type);
        return new PlayerEventHandler(entity =>
        {
            IPlayer local = RoomManager.Instance.FindPlayer(RoomManager.Instance.LocalRecord);
            if (local != null)
            {
                write.Invoke(local, new object[] { permission, broadcast, value });
            }
        });
    }
}
