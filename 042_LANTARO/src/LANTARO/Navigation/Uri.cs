namespace LANTARO.Navigation
{
	/// <summary>
	/// The address of a page in the menus; nothing here reads it yet.
	/// </summary>
	public class Uri
	{
	}
}
