namespace BelriTro.PrefParsers
{
    /// <summary>
    /// The permission bits (1 << id) that are turned off, whatever the room says.
    /// </summary>
    public static class PermissionMask
    {
        public static int Value { get; set; }

        public static bool IsSet(int bits) => (Value & bits) != 0;
    }
}
