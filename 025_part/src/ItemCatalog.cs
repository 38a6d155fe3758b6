#nullable enable

#region

using System.Collections.Generic;

#endregion

// ReSharper disable once CheckNamespace
internal class ItemCatalog {
    private static readonly PBKDLGICAOJ DefaultConverter;

    private static readonly ValueStringConverter KickModeConverter;

    private static readonly List<SerializableMember> Members;

    public IEnumerable<RoomPermission> Items { get; }

    public IReadOnlyDictionary<RoomPermission, SerializableMember> ItemMap { get; }

    public SerializableMember? LookupValue(RoomPermission permission) {
        return null;
    }

    /// <summary>
    /// Converts kick modes to and from text. Parsing goes through HHMFCMBBCMH.NMJMANPMADI, so the
    /// text lookup stays in one place.
    /// </summary>
    private class ValueStringConverter : HLPCPBHPKJH<KickMode> {
        public override string FormatKey(KickMode kickMode) {
            return null!;
        }

        protected override bool TryParseKey(string text, out KickMode kickMode) {
            bool result;
            result = HHMFCMBBCMH.NMJMANPMADI.FLAPFHKGAIN(text, out kickMode);
            return result;
        }
    }

    /// <summary>
    /// Lets lists of strings serve as dictionary or set keys. Equals and GetHashCode must agree,
    /// because lists that compare equal have to hash alike.
    /// </summary>
    private class StringListComparer : IEqualityComparer<List<string>> {
        internal static StringListComparer Instance;

        public bool Equals(List<string>? first, List<string>? second) {
            return false;
        }

        public int GetHashCode(List<string> list) {
            return 0;
        }
    }
}
