using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Data
{
    /// <summary>
    /// Abstract class for Image UI Controllers.
    /// </summary>
    public abstract class ImageControllerImpl<T> : ControllerImplementation<T> where T : class, IViewComponent
    {
        [SerializeField] protected Image image;

        /// <summary>
        /// The image shows the model, so the piece hears its changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents => true;

        private BelriTro.LANTARO.Core.Runtime.Theme cachedTheme;

        /// <summary>
        /// The current UI theme, taken once it is loaded.
        /// </summary>
        protected BelriTro.LANTARO.Core.Runtime.Theme CachedTheme => cachedTheme != null ? cachedTheme : cachedTheme = BelriTro.LANTARO.Core.Runtime.Theme.Current;
    }
    /// <summary>
    /// Abstract class for Toggle UI Controllers.
    /// </summary>
    public abstract class ToggleControllerImpl<T> : ButtonControllerImpl<T> where T : class, IViewComponent
    {
        [SerializeField] protected LANTARO.Theme.ToggleTheme toggleTheme;

        [SerializeField] protected Toggle toggle;

        /// <summary>
        /// A change of the toggle (a click) reaches OnButtonClicked, as a button's click does.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (toggle != null)
            {
                toggle.onValueChanged.AddListener(OnToggleChanged);
            }
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            if (toggle != null)
            {
                toggle.onValueChanged.RemoveListener(OnToggleChanged);
            }
        }

        private void OnToggleChanged(bool isOn)
        {
            OnButtonClicked();
        }
    }
}
