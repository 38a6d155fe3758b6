using TMPro;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// Base for pieces that show their model in a text label.
    /// </summary>
    public abstract class TextControllerImpl<T> : ControllerImplementation<T> where T : class, IViewComponent
    {
        [SerializeField]
        protected TMP_Text label;

        /// <summary>
        /// The label shows the model, so the piece hears its changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents => true;
    }
}
