using System.Collections.Generic;

/// <summary>
/// The persistence views a session holds.
/// </summary>
public class ViewCache
{
	public List<IPersistenceView> Views = new List<IPersistenceView>();
}
