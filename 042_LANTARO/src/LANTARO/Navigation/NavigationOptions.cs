namespace LANTARO.Navigation
{
	/// <summary>
	/// How a navigation step is made; nothing here reads it yet.
	/// </summary>
	public class NavigationOptions
	{
	}
}
