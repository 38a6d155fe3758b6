/// <summary>
/// Shape physics modes with implicit values 0 to 2, after which Physical jumps to 4.
/// </summary>
public enum ShapePhysicsMode
{
    Environment,
    Decoration,
    Physical_Sticky,
    Physical = 4,
}
