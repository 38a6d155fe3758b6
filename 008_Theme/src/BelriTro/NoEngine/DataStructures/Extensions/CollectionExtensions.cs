using System.Collections.Generic;

namespace BelriTro.NoEngine.DataStructures.Extensions
{
	public static class CollectionExtensions
	{
		/// <summary>
		/// True for a missing list as for an empty one.
		/// </summary>
		public static bool IsNullOrEmpty<T>(this List<T> list)
		{
			return list == null || list.Count == 0;
		}
	}
}
