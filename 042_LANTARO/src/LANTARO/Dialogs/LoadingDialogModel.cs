using UnityEngine;

namespace LANTARO.Dialogs
{
    /// <summary>
    /// T must derive from LoadingDialogArgs, which carries no data of its own.
    /// </summary>
    public class LoadingDialogModel<T> : BaseDialogModel<T>, ILoadingDialog, IRefreshableLabel, IDismissible, IModelHub,
        IViewComponent, IEntityState where T : LoadingDialogArgs
    {
        private GameObject GetPrefab()
        {
            return null;
        }
    }

    /// <summary>
    /// The loading dialog a screen model shows while a message's work runs.
    /// </summary>
    public class LoadingDialogModel : LoadingDialogModel<LoadingDialogArgs>
    {
    }
}
