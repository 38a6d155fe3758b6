namespace BelriTro.Persistence
{
	/// <summary>
	/// A persisted view of a room entity, as sessions query it. Only named in signatures here.
	/// </summary>
	public class PersistenceView
	{
	}
}
