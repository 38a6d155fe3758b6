using UnityEngine;

namespace LANTARO.Theme
{
	public static class RecyclingIndexUtility
	{
		/// <summary>
		/// True for the even rows (or columns) of a recycled list: 0, 2, 4...
		/// </summary>
		public static bool IsEvenIndex(GameObject indicator, int index, bool isVertical)
		{
			return index % 2 == 0;
		}
	}
}
