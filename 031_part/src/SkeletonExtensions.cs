/// <summary>
/// A static class with no members, so it adds no extension methods.
/// </summary>
public static class SkeletonExtensions
{
}
