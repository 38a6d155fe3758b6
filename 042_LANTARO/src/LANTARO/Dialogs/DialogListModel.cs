using System;
using LANTARO.Data;
using UnityEngine;

namespace LANTARO.Dialogs
{
	/// <summary>
	/// The dialogs a screen shows, one after another; a dialog leaves the list when dismissed.
	/// </summary>
	public class DialogListModel : OverlayEntryListModel
	{
		/// <summary>
		/// Adds the dialog (a model on its own object); closed is called when it is dismissed.
		/// </summary>
		public void Show(BaseDialogModel dialog, Action<BaseDialogModel> closed = null)
		{
			var entry = new DialogEntry(dialog) { DialogClosed = closed };
			dialog.transform.SetParent(transform, false);
			dialog.Dismissed += _ => OnEntryDismissed(entry);
			entries.Add(entry);
			OnEntryAdded(entry);
			RefreshData();
		}

		private class DialogEntry : OverlayEntry
		{
			private readonly BaseDialogModel dialog;

			public DialogEntry(BaseDialogModel dialog) : base(dialog.gameObject)
			{
				this.dialog = dialog;
			}

			public override TData GetData<TData>()
			{
				return dialog as TData;
			}
		}
	}
}
