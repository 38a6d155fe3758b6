#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

#endregion

// ReSharper disable once CheckNamespace
internal static class AccessGroupRegistry {
    /// <summary>
    /// Flags enum: the roles are single bits from 21 to 24 and can be combined with bitwise OR.
    /// </summary>
    [Flags]
    public enum AccessGroup {
        /// <summary>
        /// Zero is no bit at all, so a HasFlag test for it is always true. Compare it with ==
        /// instead.
        /// </summary>
        AG_EVERYONE = 0,
        AG_CREATOR = 1 << 21,
        AG_COOWNER = 1 << 22,
        AG_HOST = 1 << 23,
        AG_MODERATOR = 1 << 24,
    }

    private const AccessGroup AllGroups = AccessGroup.AG_CREATOR | AccessGroup.AG_COOWNER | AccessGroup.AG_HOST | AccessGroup.AG_MODERATOR;

    /// <summary>
    /// The record of each access group, everyone first.
    /// </summary>
    internal static IEnumerable<Record> Handles => Enum.GetValues<AccessGroup>().Select(ToHandle);

    public static readonly Guid PrimaryGuid;

    public static readonly Guid SecondaryGuid;

    public static readonly Guid TertiaryGuid;

    public static readonly Guid QuaternaryGuid;

    public static readonly Guid QuinaryGuid;

    private static readonly BidirectionalMap<Record, Guid> GuidMap;

    /// <summary>
    /// Each group's guid is made from its name, so it stays the same from run to run.
    /// </summary>
    static AccessGroupRegistry() {
        GuidMap = new BidirectionalMap<Record, Guid>();
        PrimaryGuid = AddGroup(AccessGroup.AG_EVERYONE);
        SecondaryGuid = AddGroup(AccessGroup.AG_CREATOR);
        TertiaryGuid = AddGroup(AccessGroup.AG_COOWNER);
        QuaternaryGuid = AddGroup(AccessGroup.AG_HOST);
        QuinaryGuid = AddGroup(AccessGroup.AG_MODERATOR);
    }

    private static Guid AddGroup(AccessGroup accessGroup) {
        Guid guid = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(accessGroup.ToString())));
        GuidMap.Add(ToHandle(accessGroup), guid);
        return guid;
    }

    /// <summary>
    /// An unknown guid gives the everyone record.
    /// </summary>
    public static Record GetHandle(Guid guid) => TryGetHandle(guid, out Record handle) ? handle : ToHandle(AccessGroup.AG_EVERYONE);
    
    /// <summary>
    /// The guid of the handle's groups; groups with no guid of their own give PrimaryGuid.
    /// </summary>
    public static Guid GetGuid(Record handle) {
        return TryGetGuid(Normalize(handle), out Guid guid) ? guid : PrimaryGuid;
    }

    /// <summary>
    /// Returns false when the handle has no entry in GuidMap, and leaves the caller to choose a
    /// fallback.
    /// </summary>
    public static bool TryGetGuid(Record handle, out Guid guid) =>
        GuidMap.TryGetValue(handle, out guid);

    public static bool TryGetHandle(Guid guid, out Record handle) =>
        GuidMap.TryGetKey(guid, out handle);

    /// <summary>
    /// Keeps only the access-group bits of the handle.
    /// </summary>
    public static Record Normalize(Record handle) {
        return new Record(handle.Value & (int)AllGroups);
    }

    public static AccessGroup GetAccessGroup(Record handle) {
        return (AccessGroup)Normalize(handle).Value;
    }

    internal static Record ToHandle(AccessGroup accessGroup) {
        return new Record((int)accessGroup);
    }
}
