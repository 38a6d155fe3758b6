// Stand-in for OSA's CellViewsHolder: one cell of a grid, the item it shows and its root.
using UnityEngine;

namespace Com.TheFallenGames.OSA.CustomAdapters.GridView
{
	public class CellViewsHolder
	{
		public int ItemIndex { get; set; } = -1;

		public RectTransform root;
	}
}
