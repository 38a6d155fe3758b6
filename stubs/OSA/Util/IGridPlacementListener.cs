// Stand-in for OSA's placement callback: the adapter tells a grid that implements this which items
// its cells show after each placement.
namespace Com.TheFallenGames.OSA.Util
{
	public interface IGridPlacementListener
	{
		/// <summary>The first and last item shown; last is below first when none is.</summary>
		void OnCellsPlaced(int firstItemIndex, int lastItemIndex);
	}
}
