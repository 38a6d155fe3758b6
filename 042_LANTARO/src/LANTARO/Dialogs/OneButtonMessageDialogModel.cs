using System;
using UnityEngine;

namespace LANTARO.Dialogs
{
    /// <summary>
    /// T must derive from MessageDialogArgs, so subclasses of those arguments can also drive this
    /// model.
    /// </summary>
    public class OneButtonMessageDialogModel<T> : BaseDialogModel<T>,
        IActionPrompt, IRefreshableLabel, IDismissible, IModelHub, IViewComponent,
        IEntityState where T : MessageDialogArgs
    {
        /// <summary>
        /// Private, so only this class can call it.
        /// </summary>
        private GameObject GetPrefab()
        {
            return null;
        }

        public string
            Title
        {
            get { return null; }
        }

        public Action
            OnConfirm
        {
            get { return null; }
        }

        public string
            Subtitle
        {
            get { return null; }
        }
    }
}
