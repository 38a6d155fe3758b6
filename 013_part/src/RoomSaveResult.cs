/// <summary>
/// The outcome of saving a room. Only named in signatures here.
/// </summary>
public class RoomSaveResult
{
}
