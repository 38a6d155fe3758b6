/*
 * Orders change entries by their Entity's own CompareTo, in place in the native list.
 */
using System.Collections.Generic;
using Unity.Collections;

internal struct EntityComparer : IComparer<ChangeEntry>
{
	public int Compare(ChangeEntry x, ChangeEntry y)
	{
		return x.Entity.CompareTo(y.Entity);
	}

	public static void SortEntities(NativeList<ChangeEntry> entries)
	{
		entries.Sort(default(EntityComparer));
	}
}
