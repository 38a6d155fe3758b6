/*
 * Helpers over ClusterItem lists: one grows a box to cover every item, the other derives an index
 * from the top LOD level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

internal static class ClusterUtils
{
	public static Bounds CalculateBounds(List<ClusterItem> items)
	{
		if (items.Count == 0)
		{
			return new Bounds(Vector3.zero, Vector3.zero);
		}
		Bounds bounds = items[0].Bounds;
		for (int i = 1; i < items.Count; i = checked(i + 1))
		{
			Bounds bounds2 = items[i].Bounds;
			// Each item gets a box symmetric about the midpoint of the two centres. A running
			// centre at x 0 and an item spanning 3..5 give centre 2, half-width 3 and span -1..5.
			Vector3 center = (bounds.center + bounds2.center) * 0.5f;
			float max = Mathf.Max(bounds2.max.x - center.x, center.x - bounds2.min.x);
			float max2 = Mathf.Max(bounds2.max.y - center.y, center.y - bounds2.min.y);
			float max3 = Mathf.Max(bounds2.max.z - center.z, center.z - bounds2.min.z);
			bounds.Encapsulate(new Bounds(center, new Vector3(max, max2, max3) * 2f));
		}
		return bounds;
	}

	public static int FindLodIndex(List<ClusterItem> items, ClusterQuery query)
	{
		int num = (from item in items
		select item.LodLevel).Max((int level) => level);
		if (num < 0)
		{
			num = 0;
		}
		if (num == 0)
		{
			return 0;
		}
		// For top level 2, MinDistance 0 and MaxDistance 3, the step is 1 and the sum is 2 + 0.5 +
		// 0 = 2.5. Five items then give floor(5 / 2.5) = 2.
		float num2 = (query.MaxDistance - query.MinDistance) / (float)checked(num + 1);
		float num3 = 0f;
		for (int i = 0; i <= num; i = checked(i + 1))
		{
			num3 += ((float)num - (float)i * num2) / (float)checked(i + 1);
		}
		return Mathf.FloorToInt(((float)items.Count - query.MinDistance) / num3);
	}
}
