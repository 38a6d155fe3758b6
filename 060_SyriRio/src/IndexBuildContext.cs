/// <summary>
/// What an assembly index registers its assemblies with.
/// </summary>
public sealed class IndexBuildContext
{
}
