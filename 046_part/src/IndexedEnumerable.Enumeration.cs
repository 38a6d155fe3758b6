using System;
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf;

/// <summary>
/// The other half of IndexedEnumerable: the messages, each with its index.
/// </summary>
public partial struct IndexedEnumerable<Protobuf>
{
	private List<Protobuf> items;

	public IndexedEnumerable(IEnumerable<Protobuf> items)
	{
		this.items = new List<Protobuf>(items);
	}

	public IEnumerator<ValueTuple<int, Protobuf>> GetEnumerator()
	{
		for (int i = 0; i < (items?.Count ?? 0); i++)
		{
			yield return (i, items[i]);
		}
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	public void Dispose()
	{
		items?.Clear();
	}
}
