// Stand-in for OSA's data side of a grid: the adapter reads how many items it shows from the grid
// that implements this.
namespace Com.TheFallenGames.OSA.DataHelpers
{
	public interface IGridDataSource
	{
		int ItemCount { get; }
	}
}
