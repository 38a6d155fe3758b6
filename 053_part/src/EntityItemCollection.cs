/*
 * Gathers the distinct component types of a set of chunk layouts into a list at construction, then
 * exposes that list read-only by count, index and enumeration.
 */
using System.Collections;
using System.Collections.Generic;
using Unity.Entities;

public class EntityItemCollection : ComponentBase, IEnumerable<ComponentType>, IEnumerable
{
	private readonly List<ComponentType> items;

	/// <summary>
	/// The component types of the layouts, each once, in the order first seen.
	/// </summary>
	public EntityItemCollection(IEnumerable<IChunkLayout> layouts)
	{
		// The list is built once, so later changes to the layouts do not show here.
		items = BuildItems(layouts);
	}

	public int Count
	{
		get
		{
			return items.Count;
		}
	}

	public ComponentType this[int index]
	{
		get
		{
			return items[index];
		}
	}

	private List<ComponentType> BuildItems(IEnumerable<IChunkLayout> layouts)
	{
		List<ComponentType> types = new List<ComponentType>();
		foreach (IChunkLayout layout in layouts)
		{
			foreach (ComponentType type in layout.ComponentTypes)
			{
				// Layouts [A,B] and [B,C] give A, B, C: a later duplicate is skipped, so each type
				// keeps its first position.
				if (!types.Contains(type))
				{
					types.Add(type);
				}
			}
		}
		return types;
	}

	public IEnumerator<ComponentType> GetEnumerator()
	{
		return items.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
