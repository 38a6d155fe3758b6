using System;
using LANTARO.Data;

namespace LANTARO.Dialogs
{
	/// <summary>
	/// A dialog's model: the text it shows, and its dismissal, which its dialog list hears.
	/// </summary>
	public abstract class BaseDialogModel : LANTAROModel, IRefreshableLabel, IDismissible
	{
		public event Action<BaseDialogModel> Dismissed;

		public string Text { get; set; }

		public virtual bool CanDismiss => true;

		public bool IsDismissed { get; private set; }

		protected override bool IsActive2 => false;

		public void Dismiss()
		{
			if (IsDismissed)
			{
				return;
			}
			IsDismissed = true;
			Dismissed?.Invoke(this);
		}

		public void ForceRefresh()
		{
			NotifyChanged();
		}

		protected override BrowserSnapshot CreateDescriptor()
		{
			return BrowserSnapshot.Empty;
		}
	}

	/// <summary>
	/// A dialog's model with the arguments it was opened with.
	/// </summary>
	public abstract class BaseDialogModel<T> : BaseDialogModel where T : DialogData
	{
		public T Args { get; set; }
	}
}
