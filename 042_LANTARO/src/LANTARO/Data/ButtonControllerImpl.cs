using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Data
{
    /// <summary>
    /// Base for pieces that act on a button's clicks through OnButtonClicked.
    /// </summary>
    public abstract class ButtonControllerImpl<T> : ControllerImplementation<T> where T : class, IViewComponent
    {
        [SerializeField]
        protected Button button;

        /// <summary>
        /// The button (or toggle) shows the model's state, so the piece hears its changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents => true;

        protected virtual void OnButtonClicked() { }

        protected override void OnInitialize()
        {
            if (button != null)
            {
                button.onClick.AddListener(OnButtonClicked);
            }
        }

        protected override void OnDispose()
        {
            if (button != null)
            {
                button.onClick.RemoveListener(OnButtonClicked);
            }
        }
    }
}
