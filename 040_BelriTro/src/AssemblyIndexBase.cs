/// <summary>
/// Base of a generated assembly index; RegisterEntries adds the assembly's entries to the context.
/// </summary>
public abstract class AssemblyIndexBase
{
	public abstract void RegisterEntries(IIndexContext context);
}
