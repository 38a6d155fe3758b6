/// <summary>
/// A member's handle in a room: the low bits name the member, bits 21 to 24 hold its access
/// groups (AccessGroupRegistry.AccessGroup).
/// </summary>
public readonly record struct Record(int Value)
{
    /// <summary>
    /// This record without the member's name: only its access groups stay.
    /// </summary>
    public Record Anonymous => AccessGroupRegistry.Normalize(this);
}
