/// <summary>
/// Base of the operations that despawn a player. Only named in signatures here.
/// </summary>
public class PlayerDespawnOperation
{
}
