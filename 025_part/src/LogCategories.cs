namespace BelriTro.NoEngine.Common.Runtime
{
    /// <summary>
    /// What a verbose log line is about.
    /// </summary>
    public enum LogCategories
    {
        ROOM,
        ROOM_NETWORKING
    }
}
