// Stand-in for Unity.Collections.NativeSortExtension: sorts a native list in place.
using System.Collections.Generic;

namespace Unity.Collections
{
	public static class NativeSortExtension
	{
		/// <summary>
		/// Insertion sort: stable here, unlike Unity's sort.
		/// </summary>
		public static void Sort<T, U>(this NativeList<T> list, U comparer) where T : unmanaged where U : IComparer<T>
		{
			for (int i = 1; i < list.Length; i++)
			{
				T item = list[i];
				int j = i - 1;
				for (; j >= 0 && comparer.Compare(list[j], item) > 0; j--)
				{
					list[j + 1] = list[j];
				}
				list[j + 1] = item;
			}
		}
	}
}
