/// <summary>
/// The other half of EntityBatchProcessor: the reference phase and its release (it holds nothing
/// of its own yet).
/// </summary>
public partial class EntityBatchProcessor
{
	public void InitReferences(ReferenceRegistry registry)
	{
	}

	public void Dispose()
	{
	}
}
