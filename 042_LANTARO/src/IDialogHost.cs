/// <summary>
/// View contract that reports whether a dialog is open and exposes the dialog list model.
/// </summary>
public interface IDialogHost : IViewComponent, IEntityState
{
	bool IsDialogOpen
	{
		get;
	}
	LANTARO.Dialogs.DialogListModel DialogList
	{
		get;
	}
}
