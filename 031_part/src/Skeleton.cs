/// <summary>
/// The material of a surface.
/// </summary>
public class Skeleton
{
}
