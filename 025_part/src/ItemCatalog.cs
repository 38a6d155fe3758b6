#nullable enable

#region

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

// ReSharper disable once CheckNamespace
internal class ItemCatalog {
    private static readonly BoolTextConverter DefaultConverter;

    private static readonly ValueStringConverter KickModeConverter;

    private static readonly List<SerializableMember> Members;

    public IEnumerable<RoomPermission> Items { get; }

    public IReadOnlyDictionary<RoomPermission, SerializableMember> ItemMap { get; }

    /// <summary>
    /// Every permission but INVALID has a member; kick modes are read as text by name, the
    /// auto-assigned roles as a comma-separated list, the others as on or off.
    /// </summary>
    static ItemCatalog() {
        DefaultConverter = new BoolTextConverter();
        KickModeConverter = new ValueStringConverter();
        StringListComparer.Instance = new StringListComparer();
        Members = new List<SerializableMember>();
        foreach (RoomPermission permission in Enum.GetValues<RoomPermission>()) {
            if (permission != RoomPermission.INVALID) {
                Members.Add(permission == RoomPermission.VOTE_KICK_PERMISSION ? SerializableMember.Of(permission, KickModeConverter) : permission == RoomPermission.AUTO_ASSIGNED_GAME_ROLES ? SerializableMember.Of(permission, StringListComparer.Instance) : SerializableMember.Of(permission, DefaultConverter));
            }
        }
    }

    /// <summary>
    /// Holds the members whose permission bit (1 << id) is not in excluded.
    /// </summary>
    public ItemCatalog(long excluded) {
        ItemMap = Members.Where(member => (excluded & (1L << (int)member.Permission)) == 0).ToDictionary(member => member.Permission);
        Items = ItemMap.Keys;
    }

    /// <summary>
    /// Null for a permission the catalog does not hold.
    /// </summary>
    public SerializableMember? LookupValue(RoomPermission permission) {
        return ItemMap.TryGetValue(permission, out SerializableMember? member) ? member : null;
    }

    /// <summary>
    /// Converts kick modes to and from text. Parsing goes through KickModeNames.Map, so the
    /// text lookup stays in one place.
    /// </summary>
    private class ValueStringConverter : TextConverter<KickMode> {
        public override string FormatKey(KickMode kickMode) {
            return KickModeNames.Map.TryGetKey(kickMode, out string text) ? text : null!;
        }

        protected override bool TryParseKey(string text, out KickMode kickMode) {
            return KickModeNames.Map.TryGetValue(text, out kickMode);
        }
    }

    /// <summary>
    /// Lets lists of strings serve as dictionary or set keys. Equals and GetHashCode must agree,
    /// because lists that compare equal have to hash alike. As a converter it writes a list as its
    /// items joined by commas.
    /// </summary>
    private class StringListComparer : TextConverter<List<string>>, IEqualityComparer<List<string>> {
        internal static StringListComparer Instance;

        public override string FormatKey(List<string> list) {
            return string.Join(",", list);
        }

        protected override bool TryParseKey(string text, out List<string> list) {
            list = text.Length == 0 ? new List<string>() : text.Split(',').ToList();
            return true;
        }

        public bool Equals(List<string>? first, List<string>? second) {
            return first == null || second == null ? first == second : first.SequenceEqual(second);
        }

        public int GetHashCode(List<string> list) {
            HashCode hash = new HashCode();
            foreach (string item in list) {
                hash.Add(item);
            }
            return hash.ToHashCode();
        }
    }
}
