namespace LANTARO.Navigation
{
	/// <summary>
	/// What a player report is about; nothing here reads it yet.
	/// </summary>
	public class ReportTarget
	{
	}
}
