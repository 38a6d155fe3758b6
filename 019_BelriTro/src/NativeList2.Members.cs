using System.Collections;
using System.Collections.Generic;
using Unity.Collections;

/// <summary>
/// The other half of NativeList2: a managed owner of a NativeList, enumerated in order.
/// </summary>
public sealed partial class NativeList2<T>
{
	private NativeList<T> m_List;

	public NativeList2(Allocator allocator)
	{
		m_List = new NativeList<T>(allocator);
	}

	private int m_Length => m_List.IsCreated ? m_List.Length : 0;

	public void Add(T item)
	{
		m_List.Add(item);
	}

	public IEnumerator<T> GetEnumerator()
	{
		for (int i = 0; i < m_Length; i++)
		{
			yield return m_List[i];
		}
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}

	public void Dispose()
	{
		if (m_List.IsCreated)
		{
			m_List.Dispose();
		}
	}
}
