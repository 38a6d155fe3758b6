namespace LANTARO.Navigation
{
	/// <summary>
	/// A place in the menus the navigation can go to; nothing here reads it yet.
	/// </summary>
	public class Route
	{
	}
}
