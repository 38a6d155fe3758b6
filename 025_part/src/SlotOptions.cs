namespace BelriTro.Utilities
{
    /// <summary>
    /// The base of the option stores a RoomHost holds in its slots.
    /// </summary>
    public abstract class SlotOptions
    {
    }
}
