/*
 * Gives screen models a set of overlay lists for dialogs, toasts and callouts, placed on a child
 * "Overlays" object. That object is built only on the first ShowMessage. ShowMessage shows a
 * loading dialog until its promise settles and can show the promise's error as a toast. The
 * overlay queries and dismissals walk overlayEntries, so before that first call they return false
 * or do nothing. The non-generic LANTAROModel fixes the state type to ModelState and routes
 * CreateTarget to CreateDescriptor.
 */
using System.Collections.Generic;
using LANTARO.Dialogs;
using UnityEngine;

namespace LANTARO.Data
{
    public abstract partial class LANTAROModel : LANTARO.Data.LANTAROModel<LANTARO.Data.LANTAROModel.ModelState>
    {
        protected abstract BrowserSnapshot CreateDescriptor();

        protected override ModelState FallbackValue => default;

        protected void OnInitialized()
        {
        }

        /// <summary>
        /// Sealed so subclasses supply CreateDescriptor instead, and the state argument is not
        /// used.
        /// </summary>
        protected sealed override BrowserSnapshot CreateTarget( ModelState state )
        {
            return CreateDescriptor();
        }
    }
    public abstract class LANTAROModel<T> : LANTARO.Data.Model<T>, IModelHub, IViewComponent, IEntityState where T : struct
    {
        private BrowserModel browserModel;
        private DialogListModel dialogListModel;
        private ToastListModel toastListModel;
        private CalloutListModel calloutListModel;
        /// <summary>
        /// Holds dialogs, toasts and callouts in that order, as set in CreateRootObject, and the
        /// order decides which list DismissNextOverlay asks first.
        /// </summary>
        private List<OverlayEntryListModel> overlayEntries;
        private INavigationService watchMenuPanel;
        private ModalOverlayHost modalOverlayHost;
        private INavigationProvider popupOverlayHost;
        /// <summary>
        /// Only the most recent loading dialog is kept; each PresentDialog replaces it.
        /// </summary>
        private LoadingDialogModel loadingDialog;

        public BrowserModel Browser => browserModel;
        public DialogListModel DialogList => dialogListModel;
        public ToastListModel ToastList => toastListModel;
        public CalloutListModel Callouts => calloutListModel;
        public IReadOnlyList<OverlayEntryListModel> OverlayEntries => overlayEntries;
        public INavigationService WatchMenu => watchMenuPanel;
        private ModalOverlayHost ModalHost => modalOverlayHost;
        private INavigationProvider PopupHost => popupOverlayHost;

        protected override void OnRefreshStarted()
        {
        }

        /// <summary>
        /// A screen that hides takes its overlays with it.
        /// </summary>
        protected override void OnHideStarted()
        {
            ClearOverlays();
        }

        protected void ShowMessage( BrowserSnapshot promise, string message, bool showToastIfError = true, DialogListModel dialogList = default )
        {
            if (dialogListModel == null)
            {
                // Built before the toast hook below, which needs toastListModel. A dialogList
                // argument does not stop this.
                CreateRootObject();
            }
            PresentDialog(dialogList ?? dialogListModel, promise, message);
            if (showToastIfError)
            {
                // Errors always go to this model's own toast list, even when the dialog was shown
                // in another list.
                promise.Catch(error => toastListModel.Show(error));
            }
        }

        protected void ClearOverlays()
        {
            if (overlayEntries == null)
            {
                return;
            }
            foreach (OverlayEntryListModel overlays in overlayEntries)
            {
                // Forced, so every entry in every list is dismissed.
                overlays.DismissAll(force: true);
            }
        }

        public bool IsDisplayingOverlay()
        {
            if (overlayEntries == null)
            {
                return false;
            }
            foreach (OverlayEntryListModel overlays in overlayEntries)
            {
                // A single slot in any list counts as an overlay on screen.
                if (overlays.Slots.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public bool DismissNextOverlay( bool immediate = default )
        {
            if (overlayEntries == null)
            {
                return false;
            }
            // The list added last lies on top.
            for (int i = overlayEntries.Count - 1; i >= 0; i--)
            {
                // Example: with a dialog and a callout open, the callout list is asked first; once
                // it dismisses one, the dialog stays.
                if (overlayEntries[i].DismissNext())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a bool result; immediate defaults to false.
        /// </summary>
        /// <summary>
        /// The dialogs are the modal overlays.
        /// </summary>
        public bool DismissAllModalOverlays( bool immediate = default )
        {
            // Only the dialog list is cleared, and toasts and callouts stay. Before the lists
            // exist this returns false.
            return dialogListModel != null && dialogListModel.DismissAll();
        }

        public void CloseWatchMenu()
        {
            if (watchMenuPanel != null && watchMenuPanel.IsWatchMenuOpen)
            {
                watchMenuPanel.CloseScreenAndPopFlows();
            }
        }

        protected OverlayHandle CreateHandle( string id )
        {
            return new OverlayHandle(id);
        }

        /// <summary>
        /// Shows the message in a loading dialog until the promise settles.
        /// </summary>
        private void PresentDialog( DialogListModel dialogList, BrowserSnapshot promise, string message )
        {
            loadingDialog = new GameObject("LoadingDialog").AddComponent<LoadingDialogModel>();
            loadingDialog.Args = new LoadingDialogArgs();
            loadingDialog.Text = message;
            dialogList.Show(loadingDialog);
            // The dialog is kept in a local so that the Finally callback dismisses this dialog,
            // even if a later call has already replaced the loadingDialog field.
            LoadingDialogModel dialog = loadingDialog;
            promise.Finally(dialog.Dismiss);
        }

        protected LANTAROModel()
        {
            // Only the browser model is made here; the overlay lists wait for CreateRootObject.
            browserModel = new BrowserModel();
        }

        /// <summary>
        /// Makes the object under this model that holds its dialog, toast and callout lists.
        /// </summary>
        private GameObject CreateRootObject()
        {
            var root = new GameObject("Overlays");
            // The false argument makes the new object keep its local transform values under this
            // model.
            root.transform.SetParent(transform, false);
            dialogListModel = root.AddComponent<DialogListModel>();
            toastListModel = root.AddComponent<ToastListModel>();
            calloutListModel = root.AddComponent<CalloutListModel>();
            overlayEntries = new List<OverlayEntryListModel> { dialogListModel, toastListModel, calloutListModel };
            return root;
        }
    }
}
