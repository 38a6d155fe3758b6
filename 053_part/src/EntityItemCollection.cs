using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Read-only view: the backing list is readonly and the indexer has only a getter.
/// </summary>
public class EntityItemCollection : ComponentBase, IEnumerable<ComponentType>, IEnumerable
{
	private readonly List<ComponentType> items;

	public int Count
	{
		get
		{
			return 0;
		}
	}

	public ComponentType this[int index]
	{
		get
		{
			return null;
		}
	}

	private List<ComponentType> BuildItems(IEnumerable<IChunkLayout> layouts)
	{
		return null;
	}

	public IEnumerator<ComponentType> GetEnumerator()
	{
		return null;
	}

	/// <summary>
	/// Non-generic enumeration forwards to the typed enumerator, so both yield the same sequence.
	/// </summary>
	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
