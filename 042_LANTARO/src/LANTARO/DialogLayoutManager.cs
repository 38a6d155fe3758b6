namespace LANTARO
{
	/// <summary>
	/// Lays out the dialogs; DynamicUIConfig holds one, nothing reads it yet.
	/// </summary>
	public class DialogLayoutManager
	{
	}
}
