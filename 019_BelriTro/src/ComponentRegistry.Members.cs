/// <summary>
/// The other half of ComponentRegistry: the reference phase and its release (it holds nothing of
/// its own yet).
/// </summary>
public sealed partial class ComponentRegistry
{
	public void InitReferences(ReferenceRegistry registry)
	{
	}

	public void Dispose()
	{
	}
}
