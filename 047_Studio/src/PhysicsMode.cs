/// <summary>
/// Physics modes with explicit values: Environment is 0, Decoration is 1 and Physical is 4.
/// </summary>
public enum PhysicsMode
{
    Environment = 0,
    Decoration = 1,
    Physical = 4,
}
