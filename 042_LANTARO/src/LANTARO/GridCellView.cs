using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using UnityEngine;

namespace BelriTro.LANTARO.Navigation
{
	/// <summary>
	/// One cell of the recycling grid: the instance it shows, the holder that made it and the grid
	/// it scrolls in.
	/// </summary>
	public class GridCellView : CellViewsHolder
	{
		public CellHolderBase<GridCellView> Holder { get; set; }

		public IGridScrollHost ScrollHost { get; set; }

		public GameObject Instance => root != null ? root.gameObject : null;
	}
}
