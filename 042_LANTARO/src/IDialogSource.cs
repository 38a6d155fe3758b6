/*
 * Supplies a title, a subtitle and a dialog list model to a view.
 */
using LANTARO.Dialogs;

public interface IDialogSource : IViewComponent, IEntityState
{
    string Title { get; }

    string Subtitle { get; }

    DialogListModel DialogList { get; }
}
