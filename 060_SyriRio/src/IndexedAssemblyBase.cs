/// <summary>
/// Base of a generated assembly index: it registers its assemblies with the context, then builds
/// its index.
/// </summary>
public abstract class IndexedAssemblyBase
{
  public abstract void RegisterAssemblies(IndexBuildContext context);

  public abstract void BuildIndex();
}
