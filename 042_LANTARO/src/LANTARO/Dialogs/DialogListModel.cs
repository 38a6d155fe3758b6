namespace LANTARO.Dialogs
{
	/// <summary>
	/// The list of dialogs a host shows; the dialog hosts name it, nothing reads it yet.
	/// </summary>
	public class DialogListModel
	{
	}
}
