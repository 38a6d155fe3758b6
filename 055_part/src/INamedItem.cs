/// <summary>
/// Exposes a read-only string Name for items identified by it.
/// </summary>
public interface INamedItem
{
	string Name { get; }
}
