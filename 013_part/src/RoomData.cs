/// <summary>
/// The data of a room being loaded. Only named in signatures here.
/// </summary>
public class RoomData
{
}
