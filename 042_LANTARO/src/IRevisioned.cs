/// <summary>
/// Exposes a single unsigned version number.
/// </summary>
public interface IRevisioned
{
	uint Version { get; }
}
