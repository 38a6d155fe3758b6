#region

using System;
using System.Collections.Generic;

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

    internal static IEnumerable<Record> Handles => null;

    public static readonly Guid PrimaryGuid;

    public static readonly Guid SecondaryGuid;

    public static readonly Guid TertiaryGuid;

    public static readonly Guid QuaternaryGuid;

    public static readonly Guid QuinaryGuid;

    private static readonly LGNPNOJOALO<Record, Guid> GuidMap;

    public static Record GetHandle(Guid guid) => default(Record);
    
    public static Guid GetGuid(Record handle) {
        return default(Guid);
    }

    /// <summary>
    /// Returns false when the handle has no entry in GuidMap, and leaves the caller to choose a
    /// fallback.
    /// </summary>
    public static bool TryGetGuid(Record handle, out Guid guid) =>
        GuidMap.FLAPFHKGAIN(handle, out guid);

    public static bool TryGetHandle(Guid guid, out Record handle) =>
        GuidMap.DBDGCDFDBME(guid, out handle);

    public static Record Normalize(Record handle) {
        return default(Record);
    }

    /// <summary>
    /// As written, this always returns AG_EVERYONE whatever handle is passed.
    /// </summary>
    public static AccessGroup GetAccessGroup(Record handle) {
        AccessGroup accessGroup = AccessGroup.AG_EVERYONE;
        return accessGroup;
    }

    internal static Record ToHandle(AccessGroup accessGroup) {
        return default(Record);
    }
}
