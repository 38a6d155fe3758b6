/// <summary>
/// Resolve looks up a FlowReport for a string key.
/// </summary>
public interface IDataResolver
{
	// Methods
	FlowReport Resolve(string key);
}
