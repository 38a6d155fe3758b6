/*
 * Exposes three models to a view: the browser, the dialog list and the toast list.
 */
using LANTARO.Data;
public interface IModelHub : IViewComponent, IEntityState
{
	BrowserModel Browser
	{
		get;
	}
	LANTARO.Dialogs.DialogListModel DialogList
	{
		get;
	}
	ToastListModel ToastList
	{
		get;
	}
}
