using System.Collections.Generic;
using LANTARO.Dialogs;
using UnityEngine;

namespace LANTARO.Data
{
    public abstract partial class LANTAROModel : LANTARO.Data.LANTAROModel<LANTARO.Data.LANTAROModel.ModelState>
    {
        protected abstract BrowserSnapshot CreateDescriptor();

        /// <summary>
        /// Default of the ModelState struct, used as the fallback state.
        /// </summary>
        protected override ModelState FallbackValue => default;

        protected void OnInitialized()
        {
        }

        /// <summary>
        /// Sealed so subclasses supply their content through CreateDescriptor rather than
        /// overriding this.
        /// </summary>
        protected sealed override BrowserSnapshot CreateTarget( ModelState state )
        {
            return null;
        }
    }
    /// <summary>
    /// Root interface model holding the browser, dialog, toast, callout and overlay lists; T must
    /// be a struct.
    /// </summary>
    public abstract class LANTAROModel<T> : LANTARO.Data.Model<T>, IModelHub, IViewComponent, IEntityState where T : struct
    {
        private BrowserModel browserModel;
        private DialogListModel dialogListModel;
        private ToastListModel toastListModel;
        private CalloutListModel calloutListModel;
        private List<OverlayEntryListModel> overlayEntries;
        private INavigationService watchMenuPanel;
        private ModalOverlayHost modalOverlayHost;
        private INavigationProvider popupOverlayHost;
        private LoadingDialogModel loadingDialog;

        public BrowserModel Browser => browserModel;
        public DialogListModel DialogList => dialogListModel;
        public ToastListModel ToastList => toastListModel;
        public CalloutListModel Callouts => calloutListModel;
        /// <summary>
        /// Exposed read-only so callers cannot add or remove overlay lists directly.
        /// </summary>
        public IReadOnlyList<OverlayEntryListModel> OverlayEntries => overlayEntries;
        public INavigationService WatchMenu => watchMenuPanel;
        private ModalOverlayHost ModalHost => modalOverlayHost;
        private INavigationProvider PopupHost => popupOverlayHost;

        protected override void OnRefreshStarted()
        {
        }

        protected override void OnHideStarted()
        {
        }

        /// <summary>
        /// showToastIfError defaults to true; dialogList defaults to null.
        /// </summary>
        protected void ShowMessage( BrowserSnapshot promise, string message, bool showToastIfError = true, DialogListModel dialogList = default )
        {
        }

        protected void ClearOverlays()
        {
        }

        public bool IsDisplayingOverlay()
        {
            return false;
        }

        /// <summary>
        /// Returns a bool result; immediate defaults to false.
        /// </summary>
        public bool DismissNextOverlay( bool immediate = default )
        {
            return false;
        }

        /// <summary>
        /// Returns a bool result; immediate defaults to false.
        /// </summary>
        public bool DismissAllModalOverlays( bool immediate = default )
        {
            return false;
        }

        public void CloseWatchMenu()
        {
        }

        protected OverlayHandle CreateHandle( string id )
        {
            return null;
        }

        private void PresentDialog( DialogListModel dialogList, BrowserSnapshot promise, string message )
        {
        }

        protected LANTAROModel()
        {
            // Only the browser model is created here; the other list and host fields start null.
            browserModel = new BrowserModel();
        }

        private GameObject CreateRootObject()
        {
            return null;
        }
    }
}
