/*
 * Presents a one-button message dialog by reading its title, confirm action and button label from
 * the MessageDialogArgs in Args, giving null for each when Args is null.
 */
using System;
using UnityEngine;

namespace LANTARO.Dialogs
{
    public class OneButtonMessageDialogModel<T> : BaseDialogModel<T>,
        IActionPrompt, IRefreshableLabel, IDismissible, IModelHub, IViewComponent,
        IEntityState where T : MessageDialogArgs
    {
        private GameObject GetPrefab()
        {
            return null;
        }

        public string
            Title
        {
            get { return Args?.Title; }
        }

        public Action
            OnConfirm
        {
            // Returns the stored delegate without invoking it.
            get { return Args?.OnConfirm; }
        }

        /// <summary>
        /// The label of the one button.
        /// </summary>
        public string
            Subtitle
        {
            get { return Args?.ButtonText; }
        }
    }
}
