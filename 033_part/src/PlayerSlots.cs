/// <summary>
/// The player slots of a room.
/// </summary>
public class PlayerSlots
{
}
