namespace LANTARO.Data
{
	/// <summary>
	/// The pages a screen model browses; each screen model makes its own.
	/// </summary>
	public class BrowserModel
	{
	}
}
